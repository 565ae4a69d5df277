namespace AC_MiddleTierPublic
{

    /// <summary>
    /// Provide unified interface to Standard IMD Of all Modes.
    /// </summary>
    public interface IIMDMode
    {
        /// <summary>
        /// Returns one IMDStatus for the whole setup; per-tone detail comes from IIMDStatus.
        /// </summary>
        MTEnum.IMDStatus ConfigureAndValidateSetup();
    }
}
