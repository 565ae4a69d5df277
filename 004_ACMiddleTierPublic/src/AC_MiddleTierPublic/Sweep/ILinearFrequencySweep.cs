
/*
 * A linear frequency sweep that combines frequency settings, CW mode and port powers, with its own
 * frequency list.
 */
namespace AC_MiddleTierPublic.Sweep
{
    public interface ILinearFrequencySweep : ISweep
    {
        double[] FrequencyList { get; }
        IFrequencySweep Frequency { get; }
        ICwMode CwMode { get; }
        IPortPowerCollection PortPowerCollection { get; }
    }
}
