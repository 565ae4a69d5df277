/*
 * Four VNA ports numbered 0 to 3, with UNASSIGNED as 4.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
    public enum VNA_PORT_NUMBER
    {
        VNAPORT1 = 0,
        VNAPORT2 = 1,
        VNAPORT3 = 2,
        VNAPORT4 = 3,
        UNASSIGNED = 4,
    }
}
