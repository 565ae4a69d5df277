namespace AC_MiddleTier.Impl.Utilities
{
    /// <summary>
    /// Location of frequency information
    /// </summary>
    public enum FreqLocation
    {
        /// <summary>
        /// Not defined is -1, so a default value of 0 reads as low rather than as unset.
        /// </summary>
        l = 0, // low
        h = 1, // high
        n = -1, // not defined
        none = n
    };
}
