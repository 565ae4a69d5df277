using ObneTec.PostProcessing.Calibration;

namespace ObneTec.PostProcessing.Calibration
{
    /// <summary>
    /// Calibration setup whose port connectors and waveguide kit selection are held together.
    /// </summary>
    public interface ISSSTCal : IRFCalBase
    {
        ISSSTCalPortCollection PortConnectors { get; }
        /// <summary>
        /// Selects which entry of the waveguide kit collection WaveGuideParams reflects.
        /// </summary>
        CalKitConst.SSSTWaveGuideKitId WaveGuideKitId { get; set; }
        ISSSTWaveGuideKit WaveGuideParams { get; }
    }
}
