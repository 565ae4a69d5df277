 
/*
 * Pairs a port number with its orientation as a settable data object; neither property checks or
 * reacts to the value it is given.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
 
 
 
 
 

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    internal class AutoCalPortOrientation : IAutoCalPortOrientation
    {
        private MTEnum.PortOrientation m_ePortOrientation;
        private MTEnum.PortNumberEnum m_ePort;

        public MTEnum.PortOrientation PortOrientation { get { return m_ePortOrientation; } set { m_ePortOrientation = value; }}
        public MTEnum.PortNumberEnum Port { get { return m_ePort; } set { m_ePort = value; }}
    }
}
