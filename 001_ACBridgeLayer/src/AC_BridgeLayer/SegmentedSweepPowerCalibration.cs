/*
 * Exposes the segmented-sweep power calibration calls of the bridge layer as uint status-returning
 * methods on one lazily created shared instance. Each method first asks the bridge to validate the
 * session id and returns E_INVALIDARGUMENT when the reported product is Unassigned. Otherwise a
 * method acts only when validation gave S_OK, and any other validation code is passed back
 * unchanged. Most methods then require the session's sweep type to be Cal or Power and convert the
 * caller's port number into a port enum, which indexes the per-port flat test port data in the
 * linear frequency sweep's power collection. NullReferenceException and ArgumentException
 * propagate to the caller rather than becoming status codes.
 */
using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Singleton SegmentedSweepPowerCalibration Class
    /// </summary>
    internal class SegmentedSweepPowerCalibration
    {
        /// <summary>
        /// Shared instance handed out by Instance(); it stays null until the first call creates it.
        /// </summary>
        private static SegmentedSweepPowerCalibration instance;

        /// <summary>
        /// Returns the shared instance, creating it on first use. The null check and the assignment
        /// are two separate steps with no lock around them. The methods below keep no state of
        /// their own; everything they touch comes from the bridge and session arguments.
        /// </summary>
        public static SegmentedSweepPowerCalibration Instance()
        {
            if (instance == null)
            {
                instance = new SegmentedSweepPowerCalibration();
            }
            return instance;
        }

        #region Segmented Sweep Target Power Calibration

        /// <summary>
        /// Validates the session but never applies portNumber. On a valid, assigned session the
        /// result is always 5004 rather than S_OK. sessionObject is not read.
        /// </summary>
        public uint SetSegmentedSweepPowerCalPortSelection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            try
            {
                // ValidateSession sets vnaProduct as an out argument, so it is assigned even when
                // the returned code is an error; the Unassigned test below therefore runs first
                // and wins over any validation code.
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // An Unassigned product returns E_INVALIDARGUMENT at once, even if ValidateSession
                // had reported a different error.
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                // Only a successful validation is replaced by 5004; a failing validation code
                // reaches the caller as it came from the bridge.
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    // This method is no longer supported 
                    errorCode = 5004u;
                }
            }
            catch (NullReferenceException)
            {
                // A bare throw rethrows the same exception with its original stack trace.
                // Exception types not listed here also propagate, since nothing else is caught.
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Mirrors the setter above: portNumber is left untouched, and a valid, assigned session
        /// yields 5004.
        /// </summary>
        public uint GetSegmentedSweepPowerCalPortSelection(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref short portNumber)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    // This method is no longer supported 
                    errorCode = 5004u;
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Stores power as the target power of the flat test port for one port. It returns
        /// E_INVALIDOPERATION when the sweep type is neither Cal nor Power, and E_INVALIDARGUMENT
        /// when the port number does not convert. The float is stored as given; no range check is
        /// made here.
        /// </summary>
        public uint SetSegmentedSweepPowerCalTargetPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float power)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            // Starts at OFF and only holds a real port after GetAppropriatePortNumberEnum returns
            // true.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    // The sweep-type gate is checked before the port, so a bad port under a
                    // disallowed sweep type reports E_INVALIDOPERATION, not E_INVALIDARGUMENT.
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal) 
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        // The short is cast to uint before conversion, so a negative value wraps;
                        // for example (uint)(short)-1 is 4294967295, which is passed to the
                        // conversion as is.
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            // Writes straight into the collection entry selected by the converted
                            // port. Nothing else is changed, so the value takes effect only where
                            // the flat test port's target power is later read.
                            sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.TargetPower = power;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        // Reached for any sweep type other than Cal or Power; nothing is written.
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Reads the target power set by SetSegmentedSweepPowerCalTargetPower through the same
        /// sweep-type gate and port conversion. power keeps the caller's incoming value whenever a
        /// non-S_OK code is returned.
        /// </summary>
        public uint GetSegmentedSweepPowerCalTargetPower(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float power)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            // Only assignment to the ref argument; on every failure path the
                            // caller's variable is left as passed in.
                            power = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.TargetPower;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Same gate and port conversion as the target-power setter, but it stores the value in the
        /// flat test port's SegmentedSweepPowerOffset instead.
        /// </summary>
        public uint SetSegmentedSweepPowerCalPowerOffset(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, float powerOffset)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            // The offset is kept per port alongside the target power; the two
                            // setters are independent and may be called in either order.
                            sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.SegmentedSweepPowerOffset = powerOffset;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Reads back the SegmentedSweepPowerOffset written by the setter above; powerOffset is
        /// left unchanged when an error code is returned.
        /// </summary>
        public uint GetSegmentedSweepPowerCalPowerOffset(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref float powerOffset)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            powerOffset = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.SegmentedSweepPowerOffset;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Starts a frequency-sweep power calibration on one port. Unlike the neighbouring setters
        /// it does not check the sweep type, so it runs under any sweep type once the session and
        /// port are valid.
        /// </summary>
        public uint SetSegmentedSweepPowerCalPerformCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    // An unconvertible port returns E_INVALIDARGUMENT without starting anything.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                    {
                        // The result is reported through the session's
                        // FlatnessPowerCalibrationComplete and FlatnessPowerCalibrationSuccessful
                        // flags, which the two query methods below read. This method returns S_OK
                        // as soon as the call returns.
                        sessionObject.PerformPowerCalibration(port, PowerCalibrationType.FrequencySweep);
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Reports the session-wide FlatnessPowerCalibrationComplete flag. The port is converted
        /// only to validate it; the flag read does not depend on which port was given.
        /// </summary>
        public uint IsSegmentedSweepPowerCalibrationComplete(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool isCalComplete)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            // Copies the flag as it stands; it is not reset here.
                            isCalComplete = sessionObject.FlatnessPowerCalibrationComplete;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Reports the session's FlatnessPowerCalibrationSuccessful flag. This method has no
        /// sweep-type gate and no else branch for the port, so an unconvertible port returns S_OK
        /// and leaves isCalSuccessful as the caller passed it.
        /// </summary>
        public uint IsSegmentedSweepPowerCalibrationSuccessful(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool isCalSuccessful)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    // Port conversion is the only condition before reading the flag; the converted
                    // port value itself is not used.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                    {
                        isCalSuccessful = sessionObject.FlatnessPowerCalibrationSuccessful;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Turns flatness correction on or off for one port by setting IsFlatnessCal. Enabling
        /// requires an existing calibration for that port; disabling is always allowed once the
        /// sweep-type and port checks pass.
        /// </summary>
        public uint ApplySegmentedSweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, bool applyCal)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            // With applyCal true and CalExist false this returns
                            // E_INVALIDOPERATION directly, so IsFlatnessCal keeps its previous
                            // value.
                            if ((applyCal) && (!sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.CalInfo.CalExist))
                            {
                                return (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                            }

                            // Reached either when disabling or when a calibration exists; for
                            // example applyCal false with no calibration still sets IsFlatnessCal
                            // to false and returns S_OK.
                            sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].IsFlatnessCal = applyCal;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Reports the CalExist flag of the given port's calibration info. This is the same flag
        /// ApplySegmentedSweepPowerCalibration checks before enabling correction.
        /// </summary>
        public uint DoesSegmentedSweepPowerCalibrationExist(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short portNumber, ref bool doesCalExist)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref port))
                        {
                            doesCalExist = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.CalInfo.CalExist;
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Writes the flat test port calibration to fileNameWithPath, but only when a calibration
        /// exists; otherwise it returns E_INVALIDOPERATION. There is no port parameter; the
        /// collection is indexed with port, which keeps its initial OFF value because no conversion
        /// is made here.
        /// </summary>
        public uint SaveSegmentedSweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string fileNameWithPath)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.OFF;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        // The CalExist check comes before SaveCal, so SaveCal is only ever called
                        // with an existing calibration. The path string is passed through without
                        // validation in this method.
                        if (sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.CalInfo.CalExist)
                        {
                            sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.SaveCal(fileNameWithPath);
                        }
                        else
                        {
                            errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                        }
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Loads a flatness calibration from fileNameWithPath into the whole port power collection
        /// rather than into a single port, under the same Cal-or-Power sweep-type gate.
        /// </summary>
        public uint RecallSegmentedSweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, string fileNameWithPath)
        {
            uint errorCode = (uint)ProductBridgeLayerErrorConstants.S_OK;
            NIVNAProduct vnaProduct;
            try
            {
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                if (vnaProduct == NIVNAProduct.Unassigned)
                {
                    return (uint)ProductBridgeLayerErrorConstants.E_INVALIDARGUMENT;
                }
                if (errorCode == (uint)ProductBridgeLayerErrorConstants.S_OK)
                {
                    if ((sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Cal)
                        || (sessionObject.TRApp.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power))
                    {
                        // Returns S_OK once LoadFlatnessCal returns; a NullReferenceException or
                        // ArgumentException from the load reaches the caller unchanged.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(fileNameWithPath);
                    }
                    else
                    {
                        errorCode = (uint)ProductBridgeLayerErrorConstants.E_INVALIDOPERATION;
                    }
                }
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            return errorCode;
        }

        #endregion
    }
}
