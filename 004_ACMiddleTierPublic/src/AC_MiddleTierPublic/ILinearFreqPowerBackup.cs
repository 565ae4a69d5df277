/*
 * Backed-up source power, with a separate value named for above 54G.
 */
namespace AC_MiddleTierPublic
{
    public interface ILinearFreqPowerBackup
    {
        float SourcePower { get; set; }
        float SourcePowerAbove54G { get; set; }
    }
}
