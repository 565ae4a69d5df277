/*
 * Implements the session-scoped and device-level parts of the bridge API, and every public method
 * returns a UInt32 status instead of throwing. Session methods first check the session id and
 * sometimes the product and port. They then read or write objects under SessionList, pass any
 * exception to HandleException, and some push writes with SendCommit. Device getters lazily fill
 * deviceInfoList through EnumerateDevices the first time numPCIDevices is zero, then copy one
 * field for an index checked by ValidateDeviceExist. In simulation mode the device getters report
 * success and write nothing. Helpers unpack the packed serial number and select the hardware
 * calibration timestamp by product.
 */
using System;
using System.Linq;
using System.Globalization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;

using DriverWrapper_Vesuvius;
using DriverWrapper_Krakatoa;

namespace AC_BridgeLayer
{ 
	public partial class BridgeClass : IBridgeClass
	{
		#region Session safe methods

        /// <summary>
        /// Writes one port's calibration connector type and sex for a session. The session is
        /// validated first because the product name it yields is what ValidatePortNumberInput
        /// checks the port against. The result is RETURN_SUCCESS or whatever status HandleException
        /// gives for an exception, including the VNAArgumentException raised for an unmappable
        /// connectorType.
        /// </summary>
        public UInt32 SetConnectorType(UInt32 sessionId, Int16 portNumber, UInt32 connectorType)
        {
            // Each validation step overwrites status, and each later step runs only while it is
            // still RETURN_SUCCESS, so the first failing check decides the returned code.
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            // Stays Unassigned unless GetAppropriatePortNumberEnum maps the port, and it is used
            // as the PortConnectors key only after a successful mapping.
            MTEnum.PortNumberEnum mtPortNumber = MTEnum.PortNumberEnum.Unassigned;

            try
            {
                // ValidateSession also fills productName. When it fails, the port check is skipped
                // and the session status is returned unchanged.
                status = ValidateSession(sessionId, out productName);
                if (status == RETURN_SUCCESS)
                    status = ValidatePortNumberInput(productName, portNumber);

                if (status == RETURN_SUCCESS)
                {
                    // An unmapped port number quietly leaves status at RETURN_SUCCESS without
                    // writing anything.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref mtPortNumber))
                    {
                        // These are filled by ref only when the conversion succeeds. The
                        // Unassigned defaults never reach the connector, because a failed
                        // conversion takes the throwing branch.
                        CalKitConst.SOLXConnectorId mtConnectorType = CalKitConst.SOLXConnectorId.Unassigned;
                        MTEnum.ConnectorSex mtConnectorSex = MTEnum.ConnectorSex.Unassigned;

                        if (ConversionFunctions.GetAppropriateConnectorTypeEnum(connectorType, ref mtConnectorType, ref mtConnectorSex))
                        {
                            // The inner try is there for its finally block, which ties the commit
                            // to the write attempt rather than to whether the write succeeded.
                            try
                            {
                                // Type and sex are set as a pair, so both are derived from the one
                                // packed connectorType value by GetAppropriateConnectorTypeEnum.
                                SessionList[sessionId].TRApp.RFCalibrator.SolxParams.PortConnectors[mtPortNumber].Connector.ConnectorType = mtConnectorType;
                                SessionList[sessionId].TRApp.RFCalibrator.SolxParams.PortConnectors[mtPortNumber].Connector.ConnectorSex = mtConnectorSex;
                            }
                            catch (Exception e)
                            {
                                // The exception goes on to the outer catch, which turns it into
                                // the returned status. The finally commit runs before that
                                // handler.
                                throw e;
                            }
                            finally
                            {
                                // The commit is sent whether or not the assignment above
                                // succeeded, so a partial change is still pushed to the session.
                                SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {
                            // This is raised outside the inner try, so an unmappable connectorType
                            // reaches the outer catch with nothing written and no commit sent.
                            throw (new VNAArgumentException(ExceptionEnum.ValueOutOfRange, "Invalid range.",
                                "Invalid"));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure path ends here as a status code: validation helpers that throw, a
                // missing session entry and the rethrown write error.
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads one port's connector back as a single UInt32. It uses the same session-then-port
        /// validation as SetConnectorType but sends no commit, since nothing is written.
        /// </summary>
        public UInt32 GetConnectorType(UInt32 sessionId, Int16 portNumber, ref UInt32 connectorType)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum mtPortNumber = MTEnum.PortNumberEnum.Unassigned;

            try
            {
                // A session failure leaves connectorType exactly as the caller passed it in.
                status = ValidateSession(sessionId, out productName);
                if (status == RETURN_SUCCESS)
                    status = ValidatePortNumberInput(productName, portNumber);

                if (status == RETURN_SUCCESS)
                {
                    // If the port does not map to an enum, connectorType is left unchanged and
                    // success is still returned.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref mtPortNumber))
                    {
                        // The connector is fetched once, so type and sex are read from the same
                        // object.
                        ISOLXConnector connector = SessionList[sessionId].TRApp.RFCalibrator.SolxParams.PortConnectors[mtPortNumber].Connector;

                        // ConvertMTConnectorTypeToUint32 combines type and sex into one number.
                        // This is the only place connectorType is assigned.
                        connectorType = ConversionFunctions.ConvertMTConnectorTypeToUint32(connector.ConnectorType, connector.ConnectorSex);
                    }
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Sets the RF calibrator's HighSensitivityMode for a session to isWide, then commits. The
        /// returned value is a status, never the mode.
        /// </summary>
        public UInt32 SetHighSensitivity(UInt32 sessionId, bool isWide)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            // This is captured right after validation, so the finally block bases the commit on
            // validation alone. A status later replaced by HandleException does not change it.
            bool sessionValid = false;
            try
            {
                status = ValidateSession(sessionId, out productName);
                sessionValid = (status == RETURN_SUCCESS);
                // Product is checked before status. These three models return 1007 even when
                // ValidateSession has failed, and return from inside the try before any setter
                // runs. The finally block below still commits.
                if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk
                    || productName== NIVNAProduct.ONEPort)
                {
                    return 1007;
                }
                // Reached only for products outside the excluded list. The mode is written only
                // when the session checked out.
                if (status == RETURN_SUCCESS)
                    SessionList[sessionId].TRApp.RFCalibrator.HighSensitivityMode = isWide;
            }
            catch (Exception e)
            {
                // A setter that throws still ends in a commit, because sessionValid was already
                // true when the exception left the try.
                status = HandleException(e);
            }
            finally
            {
                // Commit runs only once validation has passed, so an unknown id never reaches
                // SessionList here.
                if (sessionValid)
                    SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads HighSensitivityMode into isWide. isWide keeps the caller's value when validation
        /// fails or the product is one of the excluded models.
        /// </summary>
        public UInt32 GetHighSensitivity(UInt32 sessionId, ref bool isWide)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            try
            {
                status = ValidateSession(sessionId, out productName);
                // Same unsupported-model check as SetHighSensitivity. Here no commit follows,
                // since this only reads.
                if (productName == NIVNAProduct.Krakatoa || productName == NIVNAProduct.KittyHawk
                    || productName == NIVNAProduct.ONEPort)
                {
                    return 1007;
                }
                // The ref parameter is written only here, after both the product exclusion and the
                // session check have passed.
                if (status == RETURN_SUCCESS)
                    isWide = SessionList[sessionId].TRApp.RFCalibrator.HighSensitivityMode;
                
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }
        /// <summary>
        /// Saves logs to file with textual representation
        /// </summary>
        public UInt32 GetServiceLog(UInt32 sessionId, string pathName)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            try
            {
                // The path string is validated before the session. An invalid path fails even when
                // the session is valid.
                status = isValidString(pathName, sessionId);
                // ValidateSession runs only for a valid path, so productName stays Unassigned
                // after a path failure and the Krakatoa branch cannot be taken.
                if (status == RETURN_SUCCESS)
                    status = ValidateSession(sessionId, out productName);
                // Only Krakatoa sessions save a log; other products return success without writing
                // any file.
                if (status == RETURN_SUCCESS && productName == NIVNAProduct.Krakatoa)
                {
                    // Already enough validation going on inside the MT layer
                    SessionList[sessionId].SystemControl.SaveServiceLogToFile(pathName);
                }
            }
            catch (Exception e)
            {
                // A failure inside SaveServiceLogToFile, such as an unwritable path, comes back
                // here as a status, not as an exception to the caller.
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads the number of errors recorded in the session's service log. The returned status
        /// does not show whether count was written, since non-Krakatoa sessions also return
        /// success.
        /// </summary>
        public UInt32 GetErrorCountInServiceLog(UInt32 sessionId, ref UInt32 count)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            try
            {
                status = ValidateSession(sessionId, out productName);
                // Non-Krakatoa products return success and leave count as the caller passed it.
                if (status == RETURN_SUCCESS && productName == NIVNAProduct.Krakatoa)
                {
                    // The value comes straight from SystemControl, and the bridge applies no
                    // conversion or limit to it.
                    count = SessionList[sessionId].SystemControl.GetErrorCountFromServiceLog();
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Empties the session's service log through SystemControl. No commit follows, unlike
        /// ReadTemperature.
        /// </summary>
        public UInt32 ClearServiceLog(UInt32 sessionId)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            try
            {
                status = ValidateSession(sessionId, out productName);
                // For other products the clear request succeeds and does nothing.
                if (status == RETURN_SUCCESS && productName == NIVNAProduct.Krakatoa)
                {
                    SessionList[sessionId].SystemControl.ClearServiceLog();
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Does a temperature read and sends the commit
        /// </summary>
        public UInt32 ReadTemperature(UInt32 sessionId)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            // Works like the flag in SetHighSensitivity: the commit depends only on whether
            // validation passed, not on the final status.
            bool sessionValid = false;

            try
            {

                status = ValidateSession(sessionId, out productName);
                sessionValid = (status == RETURN_SUCCESS);
                // The reading is kept in SystemControl for GetLastReadTemperature to pick up
                // later. Only Krakatoa reads it, but the commit in finally runs for every product.
                if (status == RETURN_SUCCESS && productName == NIVNAProduct.Krakatoa)
                {
                    sessionList[sessionId].SystemControl.ReadTemperaturInCelcius();
                }

            }
            catch (Exception e)
            {
                // A failed read still gets the commit in finally, because sessionValid was set
                // before the read started.
                status = HandleException(e);
            }
            finally
            {
                // Commit runs only when validation has passed.
                if (sessionValid)
                    SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Returns the cached reading without taking a new one and without a commit. It reads
        /// whatever SystemControl holds at the time, even if ReadTemperature was never called.
        /// </summary>
        public UInt32 GetLastReadTemperature(UInt32 sessionId, ref float temperature)
        {
            UInt32 status = RETURN_SUCCESS;
            NIVNAProduct productName = NIVNAProduct.Unassigned;

            try
            {

                status = ValidateSession(sessionId, out productName);
                // Returns the value cached by the last ReadTemperature call. Other products leave
                // temperature untouched.
                if (status == RETURN_SUCCESS && productName == NIVNAProduct.Krakatoa)
                {
                    temperature = sessionList[sessionId].SystemControl.GetLastReadTemperatureInCelcius();
                }

            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }
                
        

        /// <summary>
        /// Uses the ValidateSession overload that returns no product, so every model accepts this
        /// setting. No commit is sent after the store.
        /// </summary>
        public UInt32 SetActiveChannelNumber(UInt32 sessionId, UInt32 channelNum)
        {
            UInt32 status = RETURN_SUCCESS;

            try
            {
                // A failed validation returns its status and leaves the active channel unchanged.
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    // The raw number is cast to the enum with no range check, so any UInt32 is
                    // accepted at this layer.
                    sessionList[sessionId].ActiveChannelNumber = (MTEnum.ChannelEnum)channelNum;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads the active channel back as a number. channelNum keeps the caller's value when
        /// validation fails.
        /// </summary>
        public UInt32 GetActiveChannelNumber(UInt32 sessionId, ref UInt32 channelNum)
        {
            UInt32 status = RETURN_SUCCESS;
            try
            {
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    // The enum is cast back to UInt32 with no range check, mirroring the unchecked
                    // cast in the setter.
                    channelNum = (UInt32)sessionList[sessionId].ActiveChannelNumber;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status; 
        }


        /// <summary>
        /// Stores the display channel count for a validated session. Like SetActiveChannelNumber,
        /// it sends no commit and does not check the product.
        /// </summary>
        public UInt32 SetNumOfDisplayChannels(UInt32 sessionId, int numChannels)
        {
            UInt32 status = RETURN_SUCCESS;

            try
            {
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    // The count is stored as given, with no bounds check at this layer.
                    sessionList[sessionId].NumOfDisplayChannels = numChannels;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads the display channel count into numChannels, which is untouched when validation
        /// fails.
        /// </summary>
        public UInt32 GetNumOfDisplayChannels(UInt32 sessionId, ref int numChannels)
        {
            UInt32 status = RETURN_SUCCESS;

            try
            {
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    numChannels = sessionList[sessionId].NumOfDisplayChannels;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }
        #endregion
        #region Get Device Info
        public UInt32 GetDeviceInfo(UInt32 idx, ref VesuviusDriverWrapper.WD_Vesuvius_Device_Info info)
        {
            // Only the Krakatoa driver's device-info overload is used in this mode; calling the
            // Vesuvius one always throws.
            throw new NotApplicableException("Not applicable in the Krakatoa mode");
        }

        /// <summary>
        /// The ref parameter is never assigned, so the caller's structure comes back unchanged.
        /// </summary>
        public UInt32 GetDeviceInfo(UInt32 idx, ref DriverConstants.WD_Driver_Device_Info info)
        {
            // This overload always reports 1101 and never fills info.
            UInt32 status = 1101;
            return status;
        }

        /// <summary>
        /// Bounds guard for deviceInfoList, shared by most device getters. idx is unsigned, so only
        /// the upper bound needs a test. With Count 2, idx 0 and 1 pass and 2 gives 1010. With an
        /// empty list, every idx fails.
        /// </summary>
        private UInt32 ValidateDeviceExist(UInt32 idx)
        {
            UInt32 status = RETURN_SUCCESS;
            // Indexes run from 0 to Count-1; 1010 is the out-of-range status that every device
            // getter returns.
            if (idx >= deviceInfoList.Count)
            {
                status = 1010;
            }
            return status;
        }

        /// <summary>
        /// Returns the PCI version of device idx. In simulation it reports RETURN_SUCCESS without
        /// enumerating or writing vdi_pciVer.
        /// </summary>
        public UInt32 GetVdiPciVer(UInt32 idx, ref UInt32 vdi_pciVer)
        {
            // If EnumerateDevices throws, status still holds this value when the method returns.
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {
                    // Enumeration runs lazily on first use while numPCIDevices is still zero. If a
                    // scan finds no devices, every later call scans again.
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // KittyHawk and ONEPort cards skip the index bounds check, so for them an idx
                    // outside deviceInfoList throws; the exception is handled below and the method
                    // returns 1101.
                    if ((numKittyHawkDevices > 0) || (numONEPortDevices > 0))
                    {
                        status = RETURN_SUCCESS;
                    }
                    else
                    {
                        status = ValidateDeviceExist(idx);
                    }
                    if (status == RETURN_SUCCESS)
                    {
                        vdi_pciVer = deviceInfoList[idx].PciVer;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    // The status from HandleException is discarded, so the method returns the last
                    // value assigned to status before the throw.
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies BusNum for device idx after the shared lazy enumeration and bounds check. A bad
        /// idx gives 1010 and leaves vdiBus unchanged.
        /// </summary>
        public UInt32 GetVdiBus(UInt32 idx, ref UInt32 vdiBus)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // Runs after enumeration so that Count reflects the devices found. An index
                    // checked against a list not yet filled would always fail.
                    status = ValidateDeviceExist(idx);

                    if (status == RETURN_SUCCESS)
                    {
                        vdiBus = deviceInfoList[idx].BusNum;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }

            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies the device's UniqueId field into vdiDeviceId, the same field that GetVdiUniqueId
        /// and GetDevUniqueId return.
        /// </summary>
        public UInt32 GetVdiDeviceId(UInt32 idx, ref UInt32 vdiDeviceId)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(idx);

                    if (status == RETURN_SUCCESS)
                    {
                        vdiDeviceId = deviceInfoList[idx].UniqueId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Only makes sure enumeration has run; idx is never checked or used.
        /// </summary>
        public UInt32 GetVdiFunction(UInt32 idx, ref UInt32 vdiFunction)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // This reports success but never writes vdiFunction; the caller's value is
                    // returned unchanged.
                    status = RETURN_SUCCESS;
                    return status;
                }
                catch (Exception e)
                {
                    // An enumeration failure ends here, and the method returns the initial 1101.
                    HandleException(e);
                }

            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// idx is ignored. The call only triggers enumeration when no devices are counted yet.
        /// </summary>
        public UInt32 GetVdiSlot(UInt32 idx, ref UInt32 vdiSlot)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // This reports success but never writes vdiSlot.
                    status = RETURN_SUCCESS;
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// In simulation the initial 1101 is replaced with success and vdiUniqueId is not written.
        /// </summary>
        public UInt32 GetVdiUniqueId(UInt32 idx, ref UInt32 vdiUniqueId)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // No ValidateDeviceExist here, so an index past the list throws, is caught,
                    // and gives 1101 instead of 1010.
                    vdiUniqueId = deviceInfoList[idx].UniqueId;
                    status = RETURN_SUCCESS;
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Like GetVdiFunction, this only ensures enumeration and reports success, and idx plays no
        /// part.
        /// </summary>
        public UInt32 GetVdiUniqueVendor(UInt32 idx, ref UInt32 vdiVendorId)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // This reports success but never writes vdiVendorId.
                    status = RETURN_SUCCESS;
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Calls each driver's finish routine for each driver family with a non-zero device count.
        /// numKittyHawkDevices and numONEPortDevices are not consulted, and the method does not
        /// change numPCIDevices or deviceInfoList.
        /// </summary>
        public UInt32 FinishEnumerateDevices()
        {
            UInt32 status = RETURN_SUCCESS;
            try
            {
                // The Vesuvius and Krakatoa drivers are both finished when both kinds are present.
                // The Krakatoa result overwrites the Vesuvius one, so only the last driver's
                // outcome is reported.
                if (numVesuviusDevices > 0)
                {
                    WD_Vesuvius_RetType ret = VesuviusDriverWrapper.WD_Vesuvius_FinishEnumerateDevices();
                    if (ret == WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                        status = RETURN_SUCCESS;
                    else
                        status = 1101;
                }
                // With no Vesuvius or Krakatoa devices, nothing is called and RETURN_SUCCESS is
                // returned.
                if (numKrakatoaDevices > 0)
                {
                    DriverConstants.WD_Driver_RetType ret = KrakatoaDriverWrapper.WD_Driver_FinishEnumerateDevices();
                    if (ret == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                        status = RETURN_SUCCESS;
                    else
                        status = 1101;
                }

                return status;
            }
            catch (Exception e)
            {
                // If a wrapper throws, status keeps the value it had before the throw. That is
                // RETURN_SUCCESS when the first call throws, or the Vesuvius result when the
                // Krakatoa call throws.
                HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads the same UniqueId field as GetVdiUniqueId, but behind ValidateDeviceExist, so a
        /// bad id gives 1010 instead of an exception.
        /// </summary>
        public UInt32 GetDevUniqueId(UInt32 id, ref UInt32 devUniqueId)
        {
            UInt32 status = 1101;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }
                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        devUniqueId = deviceInfoList[id].UniqueId;

                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Turns the packed serial number from the device list into a decimal number whose digits
        /// read year, week and count. Outside simulation, the return value is the serial number
        /// itself, not a status.
        /// </summary>
        private UInt32 GetAppropriateUintSerialNum(UInt32 packedSerialNum)
        {
            string strSerialNum = "";
            string strYear = "";
            string strWeek = "";
            string strCount = "";
            UInt32 count, week, year, asciiOffset;
            // Despite its name, this holds the converted serial number. A packed value with all
            // three fields zero gives "00000000" and so returns 0.
            UInt32 status = 0;

            // In simulation this returns RETURN_SUCCESS itself, so the caller gets the status code
            // in place of a serial number.
            if (isSimulation)
            {
                strSerialNum = "NA";
                status = RETURN_SUCCESS;
                return status;
            }
            try
            {
                // Serial number is packed as bits: 0-13 count (0..16383), 14-19 week (0..63),
                // 20-24 year (0..31), and bits 25-31 form the value read into asciiOffset.
                count = (packedSerialNum & 0x00003fff);
                // For packed 0x0151C02A: count = 0x2A = 42, week = 0x1C000 >> 14 = 7, and year =
                // 0x01500000 >> 20 = 21.
                week = ((packedSerialNum & 0x000fc000) >> 14);
                year = ((packedSerialNum & 0x01f00000) >> 20);
                // The top seven bits are turned into a char but that char is not part of the
                // result; only year, week and count make up the returned number.
                asciiOffset = (packedSerialNum >> 25);
                // asciiOffset is at most 127 after a 25-bit shift of a UInt32, so Convert.ToChar
                // never overflows here.
                char y = Convert.ToChar(asciiOffset);

                // Fields are zero padded to fixed widths, year two digits, week two and count
                // four, so the result always reads as yyWWcccc. For example year 21, week 7, count
                // 42 gives "21070042", returned as 21070042.
                strCount = count.ToString("0000");
                strWeek = week.ToString("00");
                strYear = year.ToString("00");
                // The concatenation order fixes the digit order: year first, then week, then
                // count.
                strSerialNum = strYear + strWeek + strCount;
                // The decimal string is parsed back to a UInt32. The largest yyWWcccc is 31639999,
                // which fits, but a count above 9999 adds a fifth count digit and the layout no
                // longer splits by position.
                status = Convert.ToUInt32(strSerialNum, System.Globalization.CultureInfo.InvariantCulture);

            }
            catch (Exception e)
            {
                // A conversion error goes on to the caller. GetDevSerialNumber catches it and
                // returns its own status.
                throw e;
            }
            return status;

        }

        /// <summary>
        /// Returns the serial number of device id in decimal yyWWcccc form. Status starts at 99,
        /// which is what remains if enumeration throws.
        /// </summary>
        public UInt32 GetDevSerialNumber(UInt32 id, ref UInt32 devSerialNum)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }
                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        // The raw packed value is written first and then replaced. If the
                        // conversion throws, the caller is left holding the packed value.
                        devSerialNum = deviceInfoList[id].SerialNumber;
                        // The raw packed value from the device list is replaced with its decimal
                        // yyWWcccc form, worked out in GetAppropriateUintSerialNum.
                        devSerialNum = GetAppropriateUintSerialNum(devSerialNum);
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies GeographicalAddress for device id after the shared lazy enumeration and bounds
        /// check. In simulation the address is not written.
        /// </summary>
        public UInt32 GetDevGeographicalAddress(UInt32 id, ref UInt32 devGeographicalAddress)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    // A bad id gives 1010 from ValidateDeviceExist and skips the copy.
                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        devGeographicalAddress = deviceInfoList[id].GeographicalAddress;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies the device's VendorId. The 99 start value survives only when enumeration throws
        /// before the bounds check.
        /// </summary>
        public UInt32 GetDevVendorId(UInt32 id, ref UInt32 devVendorId)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        devVendorId = deviceInfoList[id].VendorId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies SubSystemVendorId for device id, with the same lazy enumeration, bounds check and
        /// simulation shortcut as the neighbouring getters.
        /// </summary>
        public UInt32 GetDevSubSystemVendorId(UInt32 id, ref UInt32 subSystemVendorId)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        subSystemVendorId = deviceInfoList[id].SubSystemVendorId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies PciVer for device id. Unlike GetVdiPciVer, it always runs the bounds check,
        /// whatever the KittyHawk and ONEPort counts.
        /// </summary>
        public UInt32 GetDevPCIVer(UInt32 id, ref UInt32 pciVer)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        pciVer = deviceInfoList[id].PciVer;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies BusNum, the same field GetVdiBus returns, but with 99 instead of 1101 as the
        /// value left if enumeration fails.
        /// </summary>
        public UInt32 GetDevPCIBus(UInt32 id, ref UInt32 pciBus)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        pciBus = deviceInfoList[id].BusNum;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies the device's Function field. This getter, unlike GetVdiFunction, writes a value
        /// for a valid id.
        /// </summary>
        public UInt32 GetDevPCIFunction(UInt32 id, ref UInt32 function)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        function = deviceInfoList[id].Function;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies the MSiId field into interruptId for a device that passes the bounds check.
        /// </summary>
        public UInt32 GetDevMsiId(UInt32 id, ref UInt32 interruptId)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        interruptId = deviceInfoList[id].MSiId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies MaxTransferRate for device id. The value is passed on from the device list
        /// unchanged.
        /// </summary>
        public UInt32 GetDevMaxTransferRate(UInt32 id, ref UInt32 transferRate)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        transferRate = deviceInfoList[id].MaxTransferRate;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies TransferRate into transferReate. The parameter name is kept as declared, and the
        /// field is copied without conversion.
        /// </summary>
        public UInt32 GetDevTransferRate(UInt32 id, ref UInt32 transferReate)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        transferReate = deviceInfoList[id].TransferRate;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies MaxLinkWidth for device id through the shared enumeration and bounds check.
        /// </summary>
        public UInt32 GetDevMaxLinkWidth(UInt32 id, ref UInt32 linkWidth)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        linkWidth = deviceInfoList[id].MaxLinkWidth;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies LinkWidth, the current value beside the maximum that GetDevMaxLinkWidth reports.
        /// </summary>
        public UInt32 GetDevLinkWidth(UInt32 id, ref UInt32 linkWidth)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        linkWidth = deviceInfoList[id].LinkWidth;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies FirmwareRev for device id. The revision number is passed through without
        /// decoding.
        /// </summary>
        public UInt32 GetFirmwareRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].FirmwareRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies FirmwareOldestCompatibleRev. Any comparison with FirmwareRev is left to the
        /// caller.
        /// </summary>
        public UInt32 GetFirmwareOldestCompatibleRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].FirmwareOldestCompatibleRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies FPGARev for device id after the shared lazy enumeration and bounds check.
        /// </summary>
        public UInt32 GetFpgaRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].FPGARev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies FPGAOldestCompatibleRev, paired with GetFpgaRev in the same way as the firmware
        /// pair.
        /// </summary>
        public UInt32 GetFpgaOldestCompatibleRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].FPGAOldestCompatibleRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }

            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies HardwareRev for device id. In simulation, rev keeps the caller's value.
        /// </summary>
        public UInt32 GetHardwareRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].HardwareRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies HardwareOldestCompatibleRev with the same guard and status rules as the other
        /// getters.
        /// </summary>
        public UInt32 GetHardwareOldestCompatibleRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].HardwareOldestCompatibleRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies HardwareCalRev from the device list. It is separate from the session-based
        /// calibration timestamp read by GetHardwareCalYear.
        /// </summary>
        public UInt32 GetHardwareCalRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].HardwareCalRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies HardwareCalOldestCompatibleRev for device id, completing the revision and
        /// oldest-compatible pairs.
        /// </summary>
        public UInt32 GetHardwareCalOldestCompatibleRev(UInt32 id, ref UInt32 rev)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {
                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);

                    if (status == RETURN_SUCCESS)
                    {
                        rev = deviceInfoList[id].HardwareCalOldestCompatibleRev;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies DeviceId for device id. It is a separate field from the UniqueId that
        /// GetVdiDeviceId returns.
        /// </summary>
        public UInt32 GetDevId(UInt32 id, ref UInt32 devId)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        devId = deviceInfoList[id].DeviceId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

        /// <summary>
        /// Copies SubSystemDeviceId into devId for a device that passes the bounds check.
        /// </summary>
        public UInt32 GetDevSubSystemId(UInt32 id, ref UInt32 devId)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        devId = deviceInfoList[id].SubSystemDeviceId;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;
        }

       /// <summary>
       /// Copies Slot for device id. Unlike GetVdiSlot, this getter actually writes its output.
       /// </summary>
       public UInt32 GetDevSlot(UInt32 id, ref UInt32 slot)
        {
            UInt32 status = 99;
            if (!isSimulation)
            {
                try
                {

                    if (numPCIDevices == 0)
                    {
                        UInt32 numFound = 0;
                        EnumerateDevices(ref numFound);
                    }

                    status = ValidateDeviceExist(id);
                    if (status == RETURN_SUCCESS)
                    {
                        slot = deviceInfoList[id].Slot;
                    }
                    return status;
                }
                catch (Exception e)
                {
                    HandleException(e);
                }
            }
            else
            {
                status = RETURN_SUCCESS;
            }
            return status;

        }

       /// <summary>
       /// Fills the caller's array with the device's PciBarAddr entries. The caller owns and sizes
       /// the array, and the method only writes into it.
       /// </summary>
       public UInt32 GetPciBarAddress(uint id, uint[] pciBarAddress, uint barAddrLength)
       {
           UInt32 status = 99;
           if (!isSimulation)
           {
               try
               {

                   if (numPCIDevices == 0)
                   {
                       UInt32 numFound = 0;
                       EnumerateDevices(ref numFound);
                   }

                   // A bad id gives 1010 before any element is touched, so the array is left
                   // unchanged.
                   status = ValidateDeviceExist(id);
                   if (status == RETURN_SUCCESS)
                   {
                       // Exactly six BAR entries are copied whatever barAddrLength says. The
                       // caller's array must therefore hold at least six elements, or the copy
                       // throws and the method returns 99.
                       for (int i = 0; i < 6; i++)
                       {
                           pciBarAddress[i] = deviceInfoList[id].PciBarAddr[i];
                       }
                   }
                   return status;
               }
               catch (Exception e)
               {
                   HandleException(e);
               }
           }
           else
           {
               status = RETURN_SUCCESS;
           }
           return status;
       }
       /// <summary>
       /// Fills the caller's array with the device's PciBarSize entries, under the same rules as
       /// GetPciBarAddress.
       /// </summary>
       public UInt32 GetPciBarSize(uint id, uint[] pciBarSize, uint barSizeLength)
       {
           UInt32 status = 99;
           if (!isSimulation)
           {
               try
               {

                   if (numPCIDevices == 0)
                   {
                       UInt32 numFound = 0;
                       EnumerateDevices(ref numFound);
                   }

                   status = ValidateDeviceExist(id);
                   if (status == RETURN_SUCCESS)
                   {
                       // As with the BAR addresses, six sizes are copied and barSizeLength is not
                       // checked; a shorter array throws and the method returns 99.
                       for (int i = 0; i < 6; i++)
                       {
                           pciBarSize[i] = deviceInfoList[id].PciBarSize[i];
                       }
                   }
                   return status;
               }
               catch (Exception e)
               {
                   HandleException(e);
               }
           }
           else
           {
               status = RETURN_SUCCESS;
           }
           return status;
       }
       # endregion

        /// <summary>
        /// This API can be used with AutoConnect vendor and auto power cal via software trigger.
        /// After repeatCount regenerates, this API can be called to see if the regenerates complete flag becomes true.
        /// </summary>
        public UInt32 GetRegenerateWholeSweepCompleteFlag(UInt32 sessionId, int waitTime, ref bool completeFlag)
        {
            UInt32 status = RETURN_SUCCESS;
            try
            {
                // No product check is made, so any validated session is asked to wait.
                // completeFlag is untouched when validation fails.
                status = ValidateSession(sessionId);
            
                if(status == RETURN_SUCCESS)
                {
                    // This blocks for up to waitTime inside the session call. completeFlag reports
                    // whether the regenerate finished within that wait.
                    completeFlag = SessionList[sessionId].WaitForRegenerateWholeSweepComplete(waitTime);
                }
            }
            catch(Exception e)
            {
                status = HandleException(e);
            }

            return status;
        }

        #region Simulation methods
        /// <summary>
        /// Writes a serial number into a Krakatoa device through SystemControl and commits. Any
        /// exception from ValidateSessionAndMeasureState itself would not be caught by this method.
        /// </summary>
        public UInt32 WriteSerialNum(UInt32 sessionId, string serialNum) 
        {
            NIVNAProduct productName = NIVNAProduct.Unassigned;
            UInt32 status = RETURN_SUCCESS;
            
            // Validation also covers the measurement state, and it runs outside the try. The
            // commit in finally only happens once validation has passed.
            status = ValidateSessionAndMeasureState(sessionId, out productName);
            if (status == RETURN_SUCCESS)
            {
                try
                {
                    // Only Krakatoa writes a serial number, but every product that passes
                    // validation still gets a commit.
                    if (productName == NIVNAProduct.Krakatoa)
                    {
                        // serialNum is passed on as given, with no check at this layer.
                        SessionList[sessionId].SystemControl.WriteSerialNumber(serialNum);
                    }
                }
                catch (Exception e)
                {
                    // A failed write is reported as a status, and the finally block still commits.
                    status = HandleException(e);
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
            }
            
            return status;
        }

        // Molly is legacy. Keep  here for Molly compatibility.
        public UInt32 WriteSerialNumMolly(UInt32 sessionId, string serialNum) {
            
            // Uses the ValidateSessionAndMeasureState overload without a product output, so this
            // method never learns the model.
            UInt32 status = RETURN_SUCCESS;

            // Writes without any product check, unlike WriteSerialNum.
            status = ValidateSessionAndMeasureState(sessionId);
            if (status == RETURN_SUCCESS)
            {
                try
                {
                   SessionList[sessionId].SystemControl.WriteSerialNumber(serialNum);
                }
                catch (Exception e)
                {
                    status = HandleException(e);
                }
                finally
                {
                    // The commit follows even when WriteSerialNumber throws, so any partial state
                    // is pushed.
                    SessionList[sessionId].SendCommit();
                }
            }
            return status;
        }

        #endregion

        #region Dolphin diagnostics

        /// Get the TimeStamp of the Master Cal data. Could be Vesuvius or Krakatoa
        private AC_MiddleTierPublic.ITimeStamp GetHardwareCalTimestamp(ISessionObj sessionObj)
        {
            // Stays null for any product whose case does not assign it.
            ITimeStamp timeStamp = null;
            // The product is read from the session object itself, so callers only pass the
            // session.
            switch (sessionObj.ProductName)
            {
                // Vesuvius and Krakatoa read the same HardwareCalTimeStamp property, each from its
                // own calibration object under Diagnostics.HardwareCal.
                case NIVNAProduct.Vesuvius:
                    timeStamp = sessionObj.SystemControl.Diagnostics.HardwareCal.VesuviusCal.HardwareCalTimeStamp;
                    break;
                case NIVNAProduct.Krakatoa:
                    timeStamp = sessionObj.SystemControl.Diagnostics.HardwareCal.KrakatoaCal.HardwareCalTimeStamp;
                    break;
                case NIVNAProduct.KittyHawk:
                // KittyHawk and ONEPort return a null timestamp. Callers reading Year or Month
                // then throw NullReferenceException, which HandleException turns into a status.
                case NIVNAProduct.ONEPort:
                    break;
                default:
                    // Any other product, including Unassigned, counts as a modelling error rather
                    // than a missing calibration.
                    throw (new VNAArgumentException(ExceptionEnum.Unassigned, "Model does not exist.", "Not Available"));
            }

            return timeStamp;
        }

        /// <summary>
        /// Reads the year of the session's hardware calibration timestamp. year is written only
        /// when a timestamp exists for the product.
        /// </summary>
        public UInt32 GetHardwareCalYear(UInt32 sessionId, ref UInt32 year)
        {
            UInt32 status = RETURN_SUCCESS;

            try
            {
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    // A null timestamp for KittyHawk or ONEPort throws here and is reported
                    // through HandleException.
                    year = GetHardwareCalTimestamp(SessionList[sessionId]).Year;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        /// <summary>
        /// Reads the month of the same timestamp. It fails in the same way as GetHardwareCalYear
        /// for a model without one, leaving month unchanged.
        /// </summary>
        public UInt32 GetHardwareCalMonth(UInt32 sessionId, ref UInt32 month)
        {
            UInt32 status = RETURN_SUCCESS;

            try
            {
                status = ValidateSession(sessionId);

                if (status == RETURN_SUCCESS)
                {
                    // Same null-timestamp path as GetHardwareCalYear for models without a hardware
                    // calibration timestamp.
                    month = GetHardwareCalTimestamp(SessionList[sessionId]).Month;
                }
            }
            catch (Exception e)
            {
                status = HandleException(e);
            }
            return status;
        }

        #endregion
    }
}
