namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Pairs an analyzer port with the orientation the auto cal box has on it.
    /// </summary>
    public interface IAutoCalPortOrientation
    {
        MTCoreEnum.PortOrientation PortOrientation { get; set; }
        MTCoreEnum.PortNumberEnum Port { get; set; }
    }
}
