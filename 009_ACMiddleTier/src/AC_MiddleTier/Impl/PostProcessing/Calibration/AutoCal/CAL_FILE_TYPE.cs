/*
 * Factory and user files for auto-cal and power cal, numbered 0–3.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    public enum CAL_FILE_TYPE
    {
        AUTOCAL_FACTORY,
        AUTOCAL_USER,
        POWER_CAL_FACTORY,
        POWER_CAL_USER,
    }
}
