namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Read-only identity of a USB instrument; vendor and product come from the caller, and the
    /// serial number comes from the device.
    /// </summary>
    public interface IUSBConfiguration
    {
        /// <summary>
        /// Vendor will be supplied by caller.  Vendors may enter their own
        /// Vendor designation.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Product will be supplied by caller, e.g. an instrument model.
        /// Vendors may enter their own Product description designation.
        /// </summary>
        string Product { get; }

        /// <summary>
        /// The SerialNum is determined by inspection of the USB instruments.
        /// </summary>
        string SerialNum { get; }
    }
}
