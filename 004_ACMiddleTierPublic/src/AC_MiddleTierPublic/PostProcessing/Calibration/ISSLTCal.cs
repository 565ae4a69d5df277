/*
 * SSLT calibration with per-port connectors and a selectable waveguide kit plus its parameters.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTCal : IRFCalBase
    {
        ISSLTCalPortCollection PortConnectors { get; }
        CalKitConst.SSLTWaveGuideKitId WaveGuideKitId { get; set;}
        ISSLTWaveGuideKit WaveGuideParams { get;}
    }
}
