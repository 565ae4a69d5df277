/*
 * Open standard model with four capacitance coefficients and a reflect loss model.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IOpenModel : ICalModel
    {
        double Capacitance0 { get; set; }
        double Capacitance1 { get; set; }
        double Capacitance2 { get; set; }
        double Capacitance3 { get; set; }
        IReflectLossModel LossModel { get; }
    }
}
