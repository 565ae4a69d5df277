/*
 * One generalized-B standard slot with a selectable type, a measured flag, and read-only load,
 * short, open and S1P models held side by side.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBStandards
    {
        MTEnum.GeneralizedBStandardType TypeSelected { get; set; }
        bool IsMeasured { get; }
        IGeneralizedBLoadModel LoadModel { get; }
        IGeneralizedBStandardModel ShortModel { get; }
        IGeneralizedBStandardModel OpenModel { get; }
        IGeneralizedBS1PModel S1PModel { get; }
    }
}
