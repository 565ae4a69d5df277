 
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Result;
using AC_MiddleTierPublic.ExtendedFilter;
using AC_MiddleTierPublic.ControlStrategy;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.MTAttribute;
 
 
using AC_HamCommonInterfaces;
using AC_IntCommonInterfaces.Configuration;
using AC_IntCommonInterfaces.RFHardware;
using AC_IntCommonInterfaces.RFSupport;
using AC_IntCommonInterfaces.Operation;
using AC_IntCommonInterfaces.Sweep;
using AC_IntCommonInterfaces.Device;
using AC_IntCommonInterfaces.Measure;
using AC_IntCommonInterfaces.IntermodDist;
 
using AC_DspTypes.SubSystems.IfRcvr;
using AC_DspTypes.SubSystems.Measurement;
using AC_DspTypes.SubSystems.StimulusMeas;
 
 
using AC_HamCalibrations;

namespace VallaLio.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Holds one port's orientation paired with the analyzer port it applies to. Both values are
    /// plain fields with no validation, so any enum value, including Invalid, is stored as given.
    /// </summary>
    internal class AutoCalPortOrientation : IAutoCalPortOrientation
    {
        private MTEnum.PortOrientation m_ePortOrientation;
        private MTEnum.PortNumberEnum m_ePort;

        public MTEnum.PortOrientation PortOrientation { get { return m_ePortOrientation; } set { m_ePortOrientation = value; }}
        public MTEnum.PortNumberEnum Port { get { return m_ePort; } set { m_ePort = value; }}
    }
}
