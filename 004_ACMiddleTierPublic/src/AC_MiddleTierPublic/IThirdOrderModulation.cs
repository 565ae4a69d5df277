namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The channel's intermodulation distortion (IMD) application.
    /// </summary>
    public interface IThirdOrderModulation
    {
    }
}
