namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Wrapper class for factory cal coefficients
    /// </summary>
    public interface IFactoryRFCalResponseModel
    {
        /// <summary>
        /// Offset lengths of the short and open standards used for this port.
        /// </summary>
        double ShortOffsetLength { get;  set; }
        double OpenOffsetLength { get; set; }
        /// <summary>
        /// Port these values belong to.
        /// </summary>
        MTEnum.PortNumberEnum PortID { get; }
    }
}
