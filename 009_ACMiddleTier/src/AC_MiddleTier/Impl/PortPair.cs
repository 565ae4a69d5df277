using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implementation of the "Port Pair" class as described in IDD-MT.30
    /// to support external module authorship.
    /// </summary>
    public class PortPair : IPortPair
    {
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portA;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portB;

        /// <summary>
        /// With no arguments the pair defaults to ports A and B.
        /// </summary>
        public PortPair()
        {
            portA = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortA;
            portB = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortB;
        }

        /// <param name="portA">Receive Port A</param>
        /// <param name="portB">Receive Port B</param>
        public PortPair(AC_MiddleTierPublic.MTEnum.PortNumberEnum portA, AC_MiddleTierPublic.MTEnum.PortNumberEnum portB)
        {
            this.portA = portA;
            this.portB = portB;
        }
        /// <summary>
        /// Returns the Receive Port associated with Port A.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PortNumberEnum PortA
        {
            get { return portA; }
        }

        /// <summary>
        /// Returns the Receive Port associated with Port B
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PortNumberEnum PortB
        {
            get { return portB; }
        }

        /// <summary>
        /// Returns a string identifying the receive port pair.
        /// </summary>
        /// <returns></returns>
        public string Name
        {
            // The name is the two enum names run together, so the order of the ports matters and
            // swapping them gives a different name.
            get { return portA.ToString() + portB.ToString(); }
        }

        /// <summary>
        /// Returns port pair constant to use in phase calibration
        /// </summary>
        /// <returns></returns>
        public DspConst.PHASE_CAL_PORT_PAIR_INDEX GetPortPairConst()
        {
            // Enum value zero is the fallback for every combination not tested below.
            DspConst.PHASE_CAL_PORT_PAIR_INDEX iPair = (DspConst.PHASE_CAL_PORT_PAIR_INDEX)(0);     // set to default case as Port 1/2
            
            // Both the A with B pair and the A with C pair map to PORT_PAIR_1_2, and other pairs
            // keep the value zero.
            if ((portA == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortA) && 
                (portB == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortB)) iPair = DspConst.PHASE_CAL_PORT_PAIR_INDEX.PORT_PAIR_1_2;
            else if ((portA == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortA) && 
                     (portB == AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortC)) iPair = DspConst.PHASE_CAL_PORT_PAIR_INDEX.PORT_PAIR_1_2;

            return iPair;
		}
	}
}
