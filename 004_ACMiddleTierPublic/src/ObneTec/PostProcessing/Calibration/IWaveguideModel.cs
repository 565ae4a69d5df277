using System;
using ObneTec.PostProcessing.Calibration;

namespace ObneTec.PostProcessing.Calibration
{
    /// <summary>
    /// Waveguide parameters, each raising its own change event.
    /// </summary>
    public interface IWaveguideModel
    {
        double CutOffFrequency { get; set; }
        double Dielectric { get; set; }
        event EventHandler CutOffFrequencyEvent;
        event EventHandler DielectricEvent;
    }
}
