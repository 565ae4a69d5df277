/*
 * Transmission-line circuit parameters, in which DielectricVal alone is read-only, next to a
 * settable dielectric type and an other-dielectric value.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface ITLineCkt
    {
        double Length { get; set; }
        double RefFrequency { get; set; }
        double LineImpedance { get; set; }
        double OtherDielectricVal { get; set; }
        double DielectricVal { get; }
        double LineLoss { get; set; }
        MTEnum.DielectricEnum DielectricType { get; set; }
    }
}
