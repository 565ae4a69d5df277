using ObneTec.PostProcessing.Calibration;

namespace ObneTec.PostProcessing.Calibration
{
    /// <summary>
    /// Load model described only by an inductance and a resistance.
    /// </summary>
    public interface ISimplifiedLoadModel : ICalModel
    {
        double Inductance { get; set; }
        double Resistance { get; set; }
    }
}
