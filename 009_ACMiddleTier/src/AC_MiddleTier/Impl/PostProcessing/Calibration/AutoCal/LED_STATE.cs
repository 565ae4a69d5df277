/*
 * LED indications: off as 0, yellow as 1, green as 2.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    public enum LED_STATE
    {
        LED_OFF = 0,

        LED_YELLOW = 1,

        LED_GREEN = 2,
    }
}
