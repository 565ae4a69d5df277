/*
 * Exposes read-only start and stop frequencies and an apply-in-cal flag.
 */
namespace AC_MiddleTierPublic
{
    public interface IMsCalSetup
    {
        bool MsApplyInCal { get;}
        double StartFreq { get; }
        double StopFreq { get; }
    }
}
