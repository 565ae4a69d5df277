namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The middle tier's utilities that a client can call: starting the auto calibration tool.
    /// </summary>
    public interface IUtlities
    {
        void AutoCal();
    }
}
