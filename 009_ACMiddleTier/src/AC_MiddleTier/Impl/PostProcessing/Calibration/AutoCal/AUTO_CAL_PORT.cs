/*
 * Four auto-cal ports numbered 0 to 3, plus UNASSIGNED as 4.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    public enum AUTO_CAL_PORT
    {
        ACPORTA = 0,
        ACPORTB = 1,
        ACPORTC = 2,
        ACPORTD = 3,
        UNASSIGNED = 4,
    }
}
