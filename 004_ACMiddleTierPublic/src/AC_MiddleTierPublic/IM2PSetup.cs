namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The mixed-mode two-port setup: a mixed-mode setup with one port pair.
    /// </summary>
    public interface IM2PSetup : IMXPSetup
    {
    }
}
