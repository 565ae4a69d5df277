/*
 * Marks whether a port takes part in the calibration.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalPort
    {
        bool IsPortUsedInCal { get; set; }
    }
}
