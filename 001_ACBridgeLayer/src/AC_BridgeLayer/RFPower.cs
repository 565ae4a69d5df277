/*
 * Reads and writes two RF power settings of a measurement session, the RF hold condition and the
 * minimize state, as get/set pairs that return a bridge return code. Every method first asks the
 * bridge to validate the session id. An unassigned instrument gives INVALID_SESSION_ID, and any
 * other non-success code is returned unchanged. Only SUCCESS lets the method touch the session's
 * SystemControl.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    internal class RFPower
    {
        /// <summary>
        /// Single shared instance, created on the first Instance() call and returned on every later
        /// one; the class keeps no other fields, so each call acts only on the bridge and session
        /// object it is given.
        /// </summary>
        private static RFPower instance = null;
        public static RFPower Instance() {
            if (instance == null) {
                instance = new RFPower();
            }
            return instance;
        }
        # region rf power

        public uint SetHoldConditionRFPower(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, bool bTurnOn)
        {
            // Starts as SUCCESS but is replaced by whatever ValidateSession returns before it is
            // used.
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                // The instrument is checked before the code, so an unassigned instrument yields
                // INVALID_SESSION_ID even if validation itself returned SUCCESS.
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    // Stored directly in the session's hold setup; false clears the RF hold
                    // condition.
                    sessionObject.SystemControl.HoldSetup.HoldCondition.RF = bTurnOn;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace, so failures from
                // the session object reach the caller as exceptions, not as return codes.
                throw;
            }

            return (rc);             
        }

        public uint GetHoldConditionRFPower(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref bool bTurnOn)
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
                    // bTurnOn is written only here; on every failure path the caller's value is
                    // left as passed in.
                    bTurnOn = sessionObject.SystemControl.HoldSetup.HoldCondition.RF;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);            
        }

        /// <summary>
        /// bMinimize is written inverted to SourcesActive, so true here stores
        /// SourcesActive as false.
        /// </summary>
        public uint SetMinimizeRFPowerState(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, bool bMinimize)
        {
            uint rc = (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS;
            NIVNAProduct instr = AC_BridgeLayer.NIVNAProduct.Unassigned;

            try
            {
                //Validate Session Id
                rc = bridge.ValidateSession(sessionId, out instr);
                if (instr == NIVNAProduct.Unassigned)
                    return ((uint)AC_BridgeLayer.ReturnVal.RC.INVALID_SESSION_ID);
                // If validation fails for an assigned instrument, SourcesActive is left alone and
                // the validation code is returned.
                if (rc == (uint)AC_BridgeLayer.ReturnVal.RC.SUCCESS)
                {
                    sessionObject.SystemControl.SourcesActive = !bMinimize;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);              
        }

        /// <summary>
        /// Returns the inverse of SourcesActive as the minimize state, matching the setter;
        /// bMinimize is unchanged on failure.
        /// </summary>
        public uint GetMinimizeRFPowerState(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref bool bMinimize)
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
                    bMinimize = !sessionObject.SystemControl.SourcesActive;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return (rc);               
        }

        #endregion

    }
}
