namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// The true balanced (differential drive) measurement of a transmission/reflection channel.
    /// </summary>
    public interface ITrueBalancedDifferential
    {
    }
}
