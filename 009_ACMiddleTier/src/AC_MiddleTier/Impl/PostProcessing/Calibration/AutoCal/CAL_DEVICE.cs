/*
 * Calibration standards OPEN, SHORT, LOAD and THRU, numbered 0 to 3.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    public enum CAL_DEVICE
    {
        OPEN = 0,
        SHORT = 1,
        LOAD = 2,
        THRU = 3,
    }
}
