/*
 * One TFR calibration subset keyed by transmission port, with a settable cal type.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ITFRCalSubSet
    {
        MTEnum.TransmissionPort Key { get;}
        MTEnum.TFRCalType CalType { get; set; }
        bool IsUsed { get; }
    }
}
