/*
 * Exposes a session's impedance transformation to numeric callers: one on/off switch plus a
 * resistive and a reactive term per port. The switch methods validate only the session. The term
 * methods choose a port range from the system configuration, 1–4 when the external ports test set
 * is on and 1–2 otherwise, through the two private validators. They then map the Int16 port to
 * MTEnum.PortNumberEnum and read or write ImpedanceTransformation.ImpedancePorts at that port.
 * Every public method returns a BridgeConstants status and rethrows exceptions.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier;

namespace AC_BridgeLayer
{
    class ImpedanceTransformation
    {
        /// <summary>
        /// Created on first use by Instance(); the class keeps no other state, so every setting
        /// lives on the session's TRApp.ImpedanceTransformation.
        /// </summary>
        static ImpedanceTransformation instance;
        public static ImpedanceTransformation Instance()
        {
            if (instance == null)
            {
                instance = new ImpedanceTransformation();
            }
            return instance;

        }

        /*************************************================********Enable Impedance Transformation *******************==================================================================*/
        public uint EnableImpedanceTransformation(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool enable)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Turning on is accepted only when AllowToBeTurnOn is true, while turning off
                    // is always accepted. A refused enable returns NotAllowed (1007) and leaves
                    // IsApply as it was.
                    if (enable &&   sessionObject.TRApp.ImpedanceTransformation.AllowToBeTurnOn)
                    {
                        sessionObject.TRApp.ImpedanceTransformation.IsApply = enable;
                    }
                    else if (!enable)
                    {
                        sessionObject.TRApp.ImpedanceTransformation.IsApply = enable;
                    }
                    else
                    {
                        retVal = BridgeConstants.NotAllowed;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /*************************************================********Is Impedance Enabled *******************==================================================================*/
        public uint IsImpedanceTransformationEnabled(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool enable)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
                if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
                if (retVal == BridgeConstants.Success)
                {
                    // Reports IsApply, which in this class is changed only by
                    // EnableImpedanceTransformation.
                    enable =  sessionObject.TRApp.ImpedanceTransformation.IsApply;
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }


        /*************************************================********Set Resistance *******************==================================================================*/
        public uint SetImpedanceTransformationResistiveTerm(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, Int16 portNumber, double resistance)
        {
            UInt32 retVal = BridgeConstants.Success;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            
            try
            {
                // The configuration is read before any session check, so sessionObject must
                // already be usable. With the external test set on, ports 1–4 pass; otherwise only
                // 1–2 pass.
                if (sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = ValidatePortNumber4p(bridge, sessionId, portNumber);
                }
                else
                {
                    retVal = ValidatePortNumber2p(bridge, sessionId, portNumber);
                }
                if (retVal == BridgeConstants.Success)
                {
                    // A port that passes the range check but does not map leaves the term
                    // unchanged and still returns Success.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Resistive is stored per port in ImpedancePorts, next to the Reactive
                        // term handled by the reactive set and get methods.
                        sessionObject.TRApp.ImpedanceTransformation.ImpedancePorts[portNum].Resistive = resistance;
                    }

                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /*************************************================********GetImpedanceTransformationResistiveTerm *******************==================================================================*/
        public uint GetImpedanceTransformationResistiveTerm(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, Int16 portNumber, ref double resistance)
        {
            UInt32 retVal = BridgeConstants.Success;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // Same range choice as the setter, so a port accepted for writing is also accepted
                // for reading.
                if (sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = ValidatePortNumber4p(bridge, sessionId, portNumber);
                }
                else
                {
                    retVal = ValidatePortNumber2p(bridge, sessionId, portNumber);
                }

                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // resistance keeps the caller's value on any non-Success result.
                        resistance = sessionObject.TRApp.ImpedanceTransformation.ImpedancePorts[portNum].Resistive;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }


        /*************************************================********SetImpedanceTransformationReeactiveTerm *******************==================================================================*/
        public uint SetImpedanceTransformationReeactiveTerm(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, Int16 portNumber, double reactiveTerm)
        {
            UInt32 retVal = BridgeConstants.Success;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                // The reactive methods use the same configuration-dependent port range as the
                // resistive ones.
                if (sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = ValidatePortNumber4p(bridge, sessionId, portNumber);
                }
                else
                {
                    retVal = ValidatePortNumber2p(bridge, sessionId, portNumber);
                }

                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // Writes only the Reactive term of the mapped port.
                        sessionObject.TRApp.ImpedanceTransformation.ImpedancePorts[portNum].Reactive = reactiveTerm;
                    }
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return retVal;
        }

        /*************************************================********GetImpedanceTransformationReeactiveTerm *******************==================================================================*/
        public uint GetImpedanceTransformationReeactiveTerm(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, Int16 portNumber, ref double reactiveTerm)
        {
            UInt32 retVal = BridgeConstants.Success;
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.unassigned;
            try
            {
                if (sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    retVal = ValidatePortNumber4p(bridge, sessionId, portNumber);
                }
                else
                {
                    retVal = ValidatePortNumber2p(bridge, sessionId, portNumber);
                }
                if (retVal == BridgeConstants.Success)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((UInt32)portNumber, ref portNum))
                    {
                        // reactiveTerm is left as passed in when validation fails or the port does
                        // not map.
                        reactiveTerm = sessionObject.TRApp.ImpedanceTransformation.ImpedancePorts[portNum].Reactive;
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
        /// Checks run in priority order: an Unassigned product gives BadParameter (1022), then a
        /// port outside 1–2 gives NotAllowed (1007), and only then is the ValidateSession code
        /// returned. For example, port 3 gives 1007 whatever the session code, while port 2 returns
        /// that code.
        /// </summary>
        private UInt32 ValidatePortNumber2p(IBridgeClass bridge, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
            if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
            if (portNumber < 1 || portNumber > 2 )
                return BridgeConstants.NotAllowed;
            return retVal;

        }

        /// <summary>
        /// Same order as ValidatePortNumber2p with the range widened to 1–4. For example, port 4
        /// passes here but fails the 2-port check, and 0 or 5 give NotAllowed (1007).
        /// </summary>
        private UInt32 ValidatePortNumber4p(IBridgeClass bridge, UInt32 sessionId, Int16 portNumber)
        {
            UInt32 retVal = BridgeConstants.Success;
            NIVNAProduct niVNAProduct = NIVNAProduct.Unassigned;
            retVal = bridge.ValidateSession(sessionId, out niVNAProduct);
            if (niVNAProduct == NIVNAProduct.Unassigned) return BridgeConstants.BadParameter;
            if (portNumber != 1 && portNumber != 2 && portNumber != 3 && portNumber != 4)
                return BridgeConstants.NotAllowed;
            return retVal;
        }
    }
}
