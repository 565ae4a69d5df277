/*
 * A short standard model: four settable inductance terms, Inductance0 through Inductance3, and a
 * read-only reflect loss model.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IShortModel : ICalModel
    {
         double Inductance0 { get; set; }
         double Inductance1 { get; set; }
         double Inductance2 { get; set; }
         double Inductance3 { get; set; }
        IReflectLossModel LossModel { get; }
    }
}
