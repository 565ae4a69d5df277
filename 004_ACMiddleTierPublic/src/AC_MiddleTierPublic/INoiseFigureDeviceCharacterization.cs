namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Device characterization of a two-port noise figure DUT (the four-port DUT has
    /// INoiseFigureDeviceChar4PortDUT).
    /// </summary>
    public interface INoiseFigureDeviceCharacterization : IAbstractNoiseFigureDeviceChar
    {
    }
}
