namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Neutral starting values shared by the middle tier's data classes.
    /// </summary>
    internal static class DefaultValues
    {
        /// <summary>Zero, for counts, indexes and complex zero parts.</summary>
        public const int Zero = 0;
    }

    /// <summary>
    /// Return codes of the middle tier's state machines (the TMS states).
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>The step ran without error.</summary>
        public const int AC_NO_ERROR = 0;
    }
}
