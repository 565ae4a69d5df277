/*
 * Declares settable power settings: attenuator, and source, stop and single power, each with an
 * AboveCondorBreakPoint twin.
 */
namespace AC_MiddleTierPublic
{
    public interface IPowerSettings
    {
        int Attenuator { get; set; }
        float SourcePower { get; set; }
        float SourcePowerAboveCondorBreakPoint { get; set; }
        float StopPower { get; set; }
        float StopPowerAboveCondorBreakPoint { get; set; }
        float SinglePower { get; set; }
        float SinglePowerAboveCondorBreakPoint { get; set; }
    }
}
