/*
 * Routes numeric session and port calls to a session's linear frequency sweep port power and
 * flatness power calibration objects. Once any file name check passes, each public method
 * validates the session through bridge.ValidateSession and returns BadParameter when the product
 * comes back Unassigned. Only on Success does it touch
 * TRApp.LinearFrequencySweep.PortPowerCollection. Per-port settings index the collection by the
 * MTEnum port, collection-wide switches and save/recall act on the collection or its CurrentPort,
 * and the power meter calls all go through PORT1's FlatTestPort. Applying (on) or saving a
 * calibration is refused until FlatTestPort.CalInfo.CalExist is true, and exceptions are rethrown
 * rather than turned into codes.
 */
using AC_MiddleTier;
using AC_MiddleTierPublic;
using System;
using System.Threading;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Holds no data of its own apart from the shared instance, so all calibration state lives in
    /// the ISessionObj that is passed to each method.
    /// </summary>
    internal class FrequencySweepPowerCal
    {
        /// <summary>
        /// Created on the first Instance() call and reused for every later call.
        /// </summary>
        static FrequencySweepPowerCal instance;
         public static  FrequencySweepPowerCal Instance()
        {
            if (instance == null)
            {
                instance = new FrequencySweepPowerCal();
            }
            return instance;

        }
        /***********************************================******Set Frequency Sweep Port Power  ****====================*******************/

        public UInt32 SetFrequencySweepPortPower(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, Single power)
        {
            // Starts as Success (0) and is replaced by the ValidateSession code, so that code
            // becomes the method's result.
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // This overload of ValidateSession also receives the port number, unlike the
                // session-only overload used by the power meter and slope methods.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                // The product check runs before retVal is inspected, so an Unassigned product
                // yields BadParameter (1022) whatever code ValidateSession returned.
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // The Int16 port is cast to UInt32, so -1 wraps to 4294967295 before mapping.
                    // When the mapping returns false, nothing is written and the method still
                    // returns the Success from validation.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber,ref portNum))
                    {
                        // SourcePower is the port's sweep source power, which
                        // GetFrequencySweepPortPower reads back; it is separate from the flatness
                        // cal TargetPower on FlatTestPort.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].SourcePower = power;
                    }
                }
            }
            catch (System.Exception e)
            {
                // A bare throw keeps the original stack trace, so exceptions reach the caller
                // unchanged and no status code is produced for them.
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Frequency Sweep Port Power  ****====================*******************/

        public UInt32 GetFrequencySweepPortPower(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref Single power)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // Validation is the same as in the setter, so a getter and setter called with the
                // same session and port accept or reject it alike.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // If validation fails or the port does not map, power keeps the value the
                        // caller passed in, so the return code must be checked before the value is
                        // used.
                        power = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].SourcePower;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Set Frequency Sweep Power Cal Port Selection ****====================*******************/

        public UInt32 SetFrequencySweepPowerCalPortSelection(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                // The session and port are still validated so that a bad session reports its own
                // code or BadParameter.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // A valid session gets RedundantAPI (5004) instead of Success, and no setting
                    // is changed.
                    retVal = BridgeConstants.RedundantAPI;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Frequency Sweep Power Cal Port Selection ****====================*******************/

        public UInt32 GetFrequencySweepPowerCalPortSelection(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                // portNumber here is only an input to validation; the ref value is never assigned,
                // so the caller gets back exactly what it passed.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    retVal = BridgeConstants.RedundantAPI;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Set Frequency Sweep Power Cal Target Power ****====================*******************/

        public UInt32 SetFrequencySweepPowerCalTargetPower(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, Single power)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // Same validation and mapping steps as SetFrequencySweepPortPower; only the target
                // property differs.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // The flatness calibration's target power is stored on the port's
                        // FlatTestPort, separately from the SourcePower written by
                        // SetFrequencySweepPortPower.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.TargetPower = power;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Frequency Sweep Power Cal Target Power ****====================*******************/

        public UInt32 GetFrequencySweepPowerCalTargetPower(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref Single power)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Reads the same FlatTestPort.TargetPower that
                        // SetFrequencySweepPowerCalTargetPower writes; on any failure power is
                        // left as passed in.
                        power = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.TargetPower;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Frequency Sweep Power Calibration Instruction String ****====================*******************/

        public UInt32 GetFrequencySweepPowerCalibrationInstructionString(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref string instructionString)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    retVal = BridgeConstants.NotImplementedYet;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /***********************************================******Perform Frequency Sweep Power Calibration ****====================*******************/

        public UInt32 PerformFrequencySweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // Validation is done with the port number, as in the per-port setters, before a
                // calibration is started.
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    //channel not applicable here
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Hands the mapped port and the FrequencySweep calibration type to the
                        // session object. This method reads no result itself; state is read later
                        // through IsFrequencySweepPowerCalibrationComplete and
                        // IsFrequencySweepPowerCalibrationSuccessful.
                        sessionObject.PerformPowerCalibration(portNum, PowerCalibrationType.FrequencySweep);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            } 
            return retVal;
        }
        /***********************************================******Abort Frequency Sweep Power Calibration ****====================*******************/

        public UInt32 AbortFrequencySweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        //channel not applicable here
                        try
                        {
                            // Uses the same port and FrequencySweep type that
                            // PerformFrequencySweepPowerCalibration passes to
                            // PerformPowerCalibration.
                            sessionObject.AbortPowerCalibration(portNum, PowerCalibrationType.FrequencySweep);
                        }
                        catch (System.Exception e)
                        {
                            // The inner rethrow and the outer one both pass the exception on
                            // unchanged.
                            throw;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Thread procedure whose parameter must be an object[] with the ISessionObj at index 0.
        /// Any other shape fails in the casts with InvalidCastException or
        /// IndexOutOfRangeException.
        /// </summary>
        private void ThreadFrequencyPowerCalAbortProc(object parameters)
        {
            try
            {
                object[] paramsArray = (object[])parameters;
                ISessionObj sessionObject = (ISessionObj)paramsArray[0];
                // Waits up to 2 s per attempt for PowerCalReadyForAbort and sleeps 1 s after each
                // timeout, so the signal is checked about every 3 s. The loop has no exit other
                // than the signal being set.
                while (!sessionObject.PowerCalReadyForAbort.WaitOne(2000, false))
                    Thread.Sleep(1000);

                // Aborts on the collection's CurrentPort rather than on a port taken from the
                // parameters, so it acts on whichever port is current when the signal arrives.
                sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.AbortCal();
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /***********************************================****Is Frequency Sweep Power Calibration Complete ****====================*******************/

        public UInt32 IsFrequencySweepPowerCalibrationComplete(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref bool isCalComplete)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // The port mapping only decides whether the read happens; the value is the
                        // session-wide FlatnessPowerCalibrationComplete flag, not a per-port one.
                        isCalComplete = sessionObject.FlatnessPowerCalibrationComplete;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================****Is Frequency Sweep Power Calibration Successful ****====================*******************/

        public UInt32 IsFrequencySweepPowerCalibrationSuccessful(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref bool isCalSuccessful)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Like the completion query, this reads one session-wide flag; the port
                        // only decides whether it is read.
                        isCalSuccessful = sessionObject.FlatnessPowerCalibrationSuccessful;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Apply Frequency Sweep Power Calibration ****====================*******************/

        public UInt32 ApplyFrequencySweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber,bool applyCal)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Turning correction on requires an existing calibration on that port.
                        // With applyCal true and CalExist false, the method returns NotAllowed
                        // (1007) and IsFlatnessCal is left alone; turning it off is always
                        // accepted.
                        if (applyCal && !sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.CalInfo.CalExist)
                        {
                            return BridgeConstants.NotAllowed;
                        }
                        // Assigned only after the CalExist guard, so IsFlatnessCal is never set
                        // true for a port whose CalInfo reports no calibration.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].IsFlatnessCal = applyCal;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Enumerate Power Meters ****====================*******************/

        public UInt32 EnumeratePowerMeters(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref Int32 numPowerMeters)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                // Uses the session-only overload, since power meter calls take no port.
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Meter enumeration always goes through PORT1's FlatTestPort, whichever port
                    // is calibrated later. The ref numPowerMeters is filled by that out argument.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.EnumeratedPowerMeters(out numPowerMeters);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Power Meter Display String ****====================*******************/

        public UInt32 GetPowerMeterDisplayString(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int32 powerMeterDeviceId, ref string powerMeterIdentifierString)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // powerMeterDeviceId is passed straight through; its valid range is decided by
                    // FlatTestPort, not checked here.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.GetPowerMeterDisplayString(powerMeterDeviceId, out powerMeterIdentifierString);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Power Meter COM Port ****====================*******************/

        public UInt32 GetPowerMeterComPort(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int32 powerMeterDeviceId, ref Int32 comPortNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Looks up the COM port for a given meter id through PORT1's FlatTestPort;
                    // comPortNumber is written only when validation succeeds.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.GetPowerMeterComPort(powerMeterDeviceId, out comPortNumber);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Current Power Meter ID and Com Port ****====================*******************/

        public UInt32 GetCurrentPowerMeterIdComPort(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref Int32 powerMeterDeviceId, ref Int32 comPortNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Returns the currently selected meter's id and COM port together, as held by
                    // PORT1's FlatTestPort.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.GetPowerMeterIDAndComPort(out powerMeterDeviceId, out comPortNumber);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Set Power Meter Using Meter  ID ****====================*******************/

        public UInt32 SetPowerMeterUsingMeterId(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int32 powerMeterId)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Meter selection is stored on PORT1's FlatTestPort, which is the same object
                    // the enumeration and lookup calls above use.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.SetPowerMeterUsingID(powerMeterId);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Set Power Meter Using COM Port Number ****====================*******************/

        public UInt32 SetPowerMeterUsingCOMPortNumber(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int32 comPortNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // The alternative to selecting by meter id; both selection calls act on
                    // PORT1's FlatTestPort.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].FlatTestPort.SetPowerMeterUsingComPort(comPortNumber);
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Does Frequency Sweep Power Calibration Exist ****====================*******************/

        public UInt32 DoesFrequencySweepPowerCalibrationExist(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref bool doesCalExist)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, portNumber, out niVNAProduct);//BUGGID 1138
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Reads the same CalInfo.CalExist flag that
                        // ApplyFrequencySweepPowerCalibration checks, so a false result here means
                        // Apply with applyCal true returns NotAllowed.
                        doesCalExist = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.CalInfo.CalExist;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
          return retVal;
        }

        /***********************************================******Set Frequency Sweep Port Power Slope ****====================*******************/

        public UInt32 SetFrequencySweepPortPowerSlope(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, Single slope)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // The session-only overload is used here, so the port number is checked only by
                // the enum mapping below. An unmapped port leaves Slope unchanged and still
                // returns Success.
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber,ref portNum))
                    {
                        // Slope is stored per port and takes effect through the collection-wide
                        // IsPowerSlopeOn switch set by ApplyFrequencySweepPortPowerSlope.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].Slope = slope;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Get Frequency Sweep Port Power Slope ****====================*******************/

        public UInt32 GetFrequencySweepPortPowerSlope(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, Int16 portNumber, ref Single slope)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber,ref portNum))
                    {
                        // On failure or an unmapped port, slope keeps the caller's value.
                        slope = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection[portNum].Slope;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Send Frequency Sweep Port Power to System (and enables port power slope if previously set),WRAPPER FOR APPLY PORT POWER SLOPE LINE****====================*******************/

        public UInt32 ApplyFrequencySweepPortPowerSlope(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, bool applySlope)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // IsPowerSlopeOn is one switch on the whole collection, so this turns slope on
                    // or off for all ports at once rather than for a single port.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = applySlope;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Is Frequency Sweep Port Power Slope Applied ****====================*******************/

        public UInt32 IsFrequencySweepPortPowerSlopeApplied(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref bool isSlopeApplied)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Reads back the collection-wide switch, so the answer is the same whichever
                    // port is of interest.
                    isSlopeApplied = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /***********************************================******Couple Frequency Sweep Power Calibration Target Power ****====================*******************/

        public UInt32 CoupleFrequencySweepPowerCalibrationPortPower(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, bool couple)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // CouplePwrItems is a single collection-wide flag; any coupling between ports
                    // is carried out inside the collection, not here.
                    sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = couple;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Is Frequency Sweep Power Calibration Port Power Coupled ****====================*******************/

        public UInt32 IsFrequencySweepPowerCalibrationPortPowerCoupled(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, ref bool isPowerCoupled)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Reports the collection-wide coupling flag set by CouplePwrItems above.
                    isPowerCoupled = sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /***********************************================******Save Port Power Calibration ****====================*******************/

        public UInt32 SaveFrequencySweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, string fileNameWithPath)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                // The file name is checked before the session. Any non-Success result from
                // isValidString is replaced by InvalidFileName (1008) in the else branch.
                retVal = bridge.isValidString(fileNameWithPath, sessionId);
                if (retVal == BridgeConstants.Success)
                {
                    retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                    if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                    if (retVal == BridgeConstants.Success)
                    {
                        // Saves from the collection's CurrentPort rather than a port chosen by the
                        // caller. Without an existing calibration there, the result is
                        // NoCalibration (1005) and SaveCal is not called.
                        if (sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.CalInfo.CalExist)
                        {
                            sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort.SaveCal(fileNameWithPath);
                        }
                        else
                        {
                            retVal = BridgeConstants.NoCalibration;
                        }
                    }
                }
                else
                    retVal = BridgeConstants.InvalidFileName;

            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }
        /***********************************================******Recall Port Power Calibration ****====================*******************/

        public UInt32 RecallFrequencySweepPowerCalibration(IBridgeClass bridge, ISessionObj sessionObject, UInt32 sessionId, string fileNameWithPath)
        {

            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                // Unlike Save, a non-Success code from isValidFile is returned as is rather than
                // mapped to InvalidFileName.
                retVal = bridge.isValidFile(fileNameWithPath, sessionId);
                if (retVal == BridgeConstants.Success)
                {
                    retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                    if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                    if (retVal == BridgeConstants.Success)
                    {
                        // Loading goes through the collection rather than a specific port, so
                        // LoadFlatnessCal decides which port or ports receive the calibration.
                        sessionObject.TRApp.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(fileNameWithPath);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;

        }
       
    }
}
