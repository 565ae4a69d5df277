/*
 * Mixed-mode options for phase-localized extraction: an enable flag and a pattern.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedMixedMode
    {
        bool EnableMixedMode { get; set; }
        MTEnum.MixedModePattern Pattern { get; set; }
    }
}
