/*
 * A load standard described by just two settable values, an inductance and a resistance.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISimplifiedLoadModel : ICalModel
    {
        double Inductance { get; set; }
        double Resistance { get; set; }
    }
}
