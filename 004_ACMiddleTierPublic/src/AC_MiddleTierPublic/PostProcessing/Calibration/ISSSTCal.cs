/*
 * An SSST calibration: per-port connector settings, a settable waveguide kit id and a read-only
 * waveguide kit parameter object.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTCal : IRFCalBase
    {
        ISSSTCalPortCollection PortConnectors { get; }
        CalKitConst.SSSTWaveGuideKitId WaveGuideKitId { get; set; }
        ISSSTWaveGuideKit WaveGuideParams { get; }
    }
}
