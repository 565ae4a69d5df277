/*
 * Drives the receiver calibration of a measurement session through the RcvrCalModule reached by
 * casting the session's TRApp to IApplication. Each public method validates the session through
 * the bridge, returns INVALID_SESSION_ID when no instrument is assigned, passes any other
 * non-success code back unchanged, and only on SUCCESS reads or writes the module. The receiver
 * type, receiver port and driving port are stored in the module by their setters and later read by
 * PerformReceiverCalibration, IsReceiverCalibrationSuccessful and SaveReceiverCalibration. A
 * caller therefore sets them first, then performs, waits for completion and checks the status.
 * Private helpers translate between the bridge's Int16 numbers and the middle tier's enums.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    internal class ReceiverCalibration
    {
        /// <summary>
        /// Single shared instance, created on the first Instance() call and reused afterwards; all
        /// calibration state lives in the session's module, not in this class.
        /// </summary>
        private static ReceiverCalibration instance = null;
        public static ReceiverCalibration Instance() {
            if (instance == null) {
                instance = new ReceiverCalibration();
            }
            return instance;
        }
        #region test receiver calibration

        /// <summary>
        /// Turns the test receiver correction of one port on or off. The port-taking
        /// ValidateSession overload hands the port number to the bridge together with the session
        /// id, and the number is then converted to the enum that indexes RcvrCalCoeffPorts.
        /// </summary>
        public uint ApplyTestReceiverCal(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            // PORT3 is only the starting value: it is replaced when GetAppropriatePortNumberEnum
            // returns true and is not used when it returns false.
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber,out instr);
                // Checked before rc, so an unassigned instrument gives INVALID_SESSION_ID whatever
                // code validation returned.
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // A port number the conversion rejects is reported as INVALID_SESSION_ID, the
                    // same code as a bad session, and the port's coefficients are left as they
                    // were.
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].TestRcvrCal.IsApply = bApply;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace, so errors
                // from the module reach the caller as exceptions rather than return codes.
                throw;
            }

            return (rc);         
        }

        /// <summary>
        /// Reads back the test-entry IsApply flag that ApplyTestReceiverCal writes for the same
        /// port; bApply keeps its incoming value on every failure path.
        /// </summary>
        public uint IsTestReceiverCalApplied(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, ref bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber,out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        bApply = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].TestRcvrCal.IsApply;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);         
        }

        /// <summary>
        /// Same flow as ApplyTestReceiverCal, but writes the port's reference entry (RefRcvrCal)
        /// instead of its test entry.
        /// </summary>
        public uint ApplyReferenceReceiverCal(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber,out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].RefRcvrCal.IsApply = bApply;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);         
        }

        /// <summary>
        /// Reads the reference-entry IsApply flag set by ApplyReferenceReceiverCal; bApply is
        /// untouched unless validation and port conversion both succeed.
        /// </summary>
        public uint IsReferenceReceiverCalApplied(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, ref bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber,out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        bApply = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].RefRcvrCal.IsApply;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);         
        }

        /// <summary>
        /// Reports IsCalExist of the port's test entry. SaveReceiverCalibration checks this same
        /// flag, together with the reference one, on the selected receiver port before saving.
        /// </summary>
        public uint DoesTestReceiverCalExist(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, ref bool exists)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        exists = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].TestRcvrCal.IsCalExist;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                
        }

        /// <summary>
        /// Reference-entry counterpart of DoesTestReceiverCalExist; exists is written only when
        /// validation and port conversion both succeed.
        /// </summary>
        public uint DoesReferenceReceiverCalExist(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber, ref bool exists)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    if (AC_BridgeLayer.ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        exists = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].RefRcvrCal.IsCalExist;
                    else
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID;
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                
        }

        #endregion
  
        #region receiver calibration functions
        /// <summary>
        /// Stores which receiver PerformReceiverCalibration and IsReceiverCalibrationSuccessful
        /// will use. Unlike the per-port methods above, this validates with the ValidateSession
        /// overload that takes no port.
        /// </summary>
        public uint SetReceiverType(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 receiverType)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            // CHANNEL_A is only the starting value; it is overwritten when
            // ConvertReceiverTypeToEnum succeeds, and on failure the method returns before using
            // it.
            MTEnum.MeasChannelEnum MeasChan = MTEnum.MeasChannelEnum.CHANNEL_A;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Example: RECEIVER_B maps to CHANNEL_B and is stored; any value other than
                    // RECEIVER_A or RECEIVER_B leaves ReceiverTypeSelected unchanged and returns
                    // INVALID_SESSION_ID.
                    if (ConvertReceiverTypeToEnum(receiverType, ref MeasChan))
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverTypeSelected = MeasChan;
                    else
                    {
                        return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);   
        }

        public uint GetReceiverType(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            ref Int16 receiverType)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // The stored channel is translated back to a bridge number; a channel other
                    // than CHANNEL_A or CHANNEL_B comes back as the literal 1.
                    receiverType = ConvertReceiverTypeEnumToNumber(((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverTypeSelected);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                   
        }

        /// <summary>
        /// Stores the receiver port used by PerformReceiverCalibration,
        /// IsReceiverCalibrationSuccessful and SaveReceiverCalibration. Validation here does not
        /// take the port, so the number is checked only by GetAppropriatePortNumberEnum.
        /// </summary>
        public uint SetReceiverPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;


            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // A rejected port number returns INVALID_SESSION_ID at once and leaves
                    // ReceiverPortSelected as it was.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref pnum))
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverPortSelected = pnum;
                    else
                    {
                        return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                   
 
        }

        public uint GetReceiverPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            ref Int16 portNumber)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Only PORT1 and PORT2 translate to their front-panel numbers; any other
                    // stored port, PORT3 included, is reported as the literal 1.
                    portNumber = ConvertPortNumberEnumToNumber(((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverPortSelected);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                   
        }

        /// <summary>
        /// Stores the port PerformReceiverCalibration drives. Unlike SetReceiverPort, it passes the
        /// port number to ValidateSession as well as converting it.
        /// </summary>
        public uint SetDriverPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int16 portNumber)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            AC_MiddleTierPublic.MTEnum.PortNumberEnum portnumEnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, portNumber,out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // On a failed conversion DrivingPortSelected keeps its earlier value and
                    // INVALID_SESSION_ID is returned.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref portnumEnum))
                    {
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.DrivingPortSelected = portnumEnum;
                    }
                    else
                    {
                        return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                    }
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                              

        }

        public uint GetDriverPort(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            ref Int16 portNumber)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;


            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Uses the same translation as GetReceiverPort, so a driving port outside
                    // PORT1 and PORT2 is reported as 1.
                    portNumber = ConvertPortNumberEnumToNumber(((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.DrivingPortSelected);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);                              

        }

        /// <summary>
        /// Starts a receiver calibration from the stored selections. It does not wait for the
        /// calibration to finish; completion and status are fetched afterwards through
        /// WaitForReceiverCalibrationCompletion and IsReceiverCalibrationSuccessful.
        /// </summary>
        public uint PerformReceiverCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // The calibration runs with the trigger mode forced to GROUPCONTINUOUS, and
                    // this method does not restore the earlier mode afterwards.
                    if (sessionObject.SystemControl.Trigger.TriggerMode != AC_MiddleTierPublic.MTEnum.TriggerMode.GROUPCONTINUOUS)
                        sessionObject.SystemControl.Trigger.TriggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.GROUPCONTINUOUS;

                    // Passes the selections made through SetReceiverType, SetReceiverPort and
                    // SetDriverPort in this order: receiver type, receiver port, driving port. rc
                    // reflects only the session validation, not the outcome of this call.
                    sessionObject.PerformReceiverCalibration(
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverTypeSelected,
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverPortSelected,
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.DrivingPortSelected);
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);        

        }

        /// <summary>
        /// Passes the timeout and bComplete straight to the session object. rc carries only the
        /// validation result, so the caller must read bComplete to learn whether calibration
        /// finished within waittimeinmillisecs.
        /// </summary>
        public uint WaitForReceiverCalibrationCompletion(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            Int32 waittimeinmillisecs, ref bool bComplete)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    sessionObject.WaitForReceiverCalibrationCompletion(waittimeinmillisecs, ref bComplete);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);         
            
        }

        public uint IsReceiverCalibrationSuccessful(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref AC_MiddleTierPublic.MTEnum.CalStatus status)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Arguments go as receiver port then receiver type, the reverse of the first
                    // two arguments to PerformReceiverCalibration. status is filled by the session
                    // object; rc again reflects only validation.
                    sessionObject.IsReceiverCalibrationSuccessful(((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverPortSelected,
                        ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverTypeSelected, ref status);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc); 
        }

        /// <summary>
        /// Writes the calibration to strFilename. Existence is checked on the coefficients of the
        /// currently selected receiver port; if neither test nor reference data exists
        /// there, NO_POWER_CAL_EXISTANCE is returned and nothing is written.
        /// </summary>
        public uint SaveReceiverCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            string strFilename)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            AC_MiddleTierPublic.MTEnum.PortNumberEnum pnum = MTEnum.PortNumberEnum.PORT3;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // The stored receiver port, not an argument, picks which coefficients are
                    // checked. Example: with ReceiverPortSelected PORT2 and neither entry present
                    // on PORT2, nothing is written and NO_POWER_CAL_EXISTANCE is returned.
                    pnum = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ReceiverPortSelected;
                    if ((((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].TestRcvrCal.IsCalExist == true) ||
                     (((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.RcvrCalCoeffPorts[pnum].RefRcvrCal.IsCalExist == true))
                    {
                        // A false return from SaveCal becomes ERROR_SAVING_CAL_FILE, while an
                        // exception from it propagates to the caller.
                        if (((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.SaveCal(strFilename) == false)
                        {
                            rc = (uint)AC_BridgeLayer.ReturnVal.RC.ERROR_SAVING_CAL_FILE;
                        }
                    }
                    else
                    {
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.NO_POWER_CAL_EXISTANCE;
                    }
               }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc); 
        }

        public uint RecallReceiverCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            string strFileName)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // No existence check is made before loading. A failed load is reported with
                    // ERROR_SAVING_CAL_FILE, the same code SaveReceiverCalibration uses for a
                    // failed save.
                    if (((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.LoadCal(strFileName) == false)
                    {
                        rc = (uint)AC_BridgeLayer.ReturnVal.RC.ERROR_SAVING_CAL_FILE;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc); 
           
        }

        /// <summary>
        /// Sets the module-wide ApplyRcvrToSparam flag. It takes no port, unlike the per-port
        /// IsApply flags set by ApplyTestReceiverCal and ApplyReferenceReceiverCal.
        /// </summary>
        public uint ApplyReceiverCalibrationToSParameters(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId,
            bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ApplyRcvrToSparam = bApply;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc); 

        }

        public uint IsReceiverCalibrationAppliedToSParameters(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref bool bApply)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;
            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Written only after successful validation; otherwise bApply keeps the
                    // caller's value.
                    bApply = ((AC_MiddleTierPublic.IApplication)sessionObject.TRApp).RcvrCalModule.ApplyRcvrToSparam;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);  
        }

        #endregion

        #region Support Functions

        /// <summary>
        /// Maps the bridge's Int16 receiver codes to measurement channels. Any other value returns
        /// false and leaves receiverType untouched, which lets SetReceiverType reject it without
        /// changing the stored selection.
        /// </summary>
        private bool ConvertReceiverTypeToEnum(Int16 type, ref AC_MiddleTierPublic.MTEnum.MeasChannelEnum receiverType)
        {
            bool bReturn = true;
            switch (type)
            {
                case ((Int16)AC_BridgeLayer.ReceiverType.RECEIVER_A):
                    receiverType = AC_MiddleTierPublic.MTEnum.MeasChannelEnum.CHANNEL_A;
                    break;
                case ((Int16)AC_BridgeLayer.ReceiverType.RECEIVER_B):
                    receiverType = AC_MiddleTierPublic.MTEnum.MeasChannelEnum.CHANNEL_B;
                    break;
                default:
                    bReturn = false;
                    break;
            }
            return (bReturn);
        }

        /// <summary>
        /// Inverse of ConvertReceiverTypeToEnum for the two channels it knows. The initial
        /// RECEIVER_A is overwritten by every branch.
        /// </summary>
        private Int16 ConvertReceiverTypeEnumToNumber(AC_MiddleTierPublic.MTEnum.MeasChannelEnum receiverChannel)
        {
            Int16 ReceiverTypeRetVal = (Int16)AC_BridgeLayer.ReceiverType.RECEIVER_A;

            switch (receiverChannel)
            {
                case AC_MiddleTierPublic.MTEnum.MeasChannelEnum.CHANNEL_A:
                    ReceiverTypeRetVal = (Int16)AC_BridgeLayer.ReceiverType.RECEIVER_A;
                    break;
                case AC_MiddleTierPublic.MTEnum.MeasChannelEnum.CHANNEL_B:
                    ReceiverTypeRetVal = (Int16)AC_BridgeLayer.ReceiverType.RECEIVER_B;
                    break;
                default:
                    // Any other channel yields the literal 1 rather than a named receiver
                    // constant.
                    ReceiverTypeRetVal = 1;
                    break;
            }
            return (ReceiverTypeRetVal);
        }

        /// <summary>
        /// Turns the middle tier's port enum back into the bridge's front-panel number for
        /// GetReceiverPort and GetDriverPort. The initial PORT1 value is overwritten by every
        /// branch.
        /// </summary>
        private Int16 ConvertPortNumberEnumToNumber(AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumberEnum)
        {
            Int16 portNumber = (Int16)AC_BridgeLayer.FrontPanelPort.PORT1;

            switch (portNumberEnum)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1:
                    portNumber = (Int16)AC_BridgeLayer.FrontPanelPort.PORT1;
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2:
                    portNumber = (Int16)AC_BridgeLayer.FrontPanelPort.PORT2;
                    break;
                default:
                    // Reached by every enum value except PORT1 and PORT2, and gives the literal 1.
                    portNumber = 1;
                    break;
            }

            return (portNumber);
        }
        #endregion

    }
}
