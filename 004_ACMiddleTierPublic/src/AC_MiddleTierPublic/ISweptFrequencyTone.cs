/*
 * One swept tone, with settable power values and read-only start and stop frequencies.
 */
namespace AC_MiddleTierPublic
{
    public interface ISweptFrequencyTone
    {
        float Power { get; set; }
        float PowerAbove54GHz { get; set; }
        long StartFreq { get; }
        long StopFreq { get; }
        float ActivePowerUsed { get; set; }
    }
}
