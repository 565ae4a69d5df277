namespace PAL
{
    /// <summary>
    /// Equivalent to AbsDigitizerProcessing where classes that want to process data should implement
    /// Note: When a factory is created in PALbridge, it's AbsDigitizerProcessing is initialized to DigitizerProcessingRF.
    /// This happens in DigitizerProcessingClass.cs => AccessPalDLL.cs
    /// </summary>
    public interface IPALFactory
    {
        /// <summary>
        /// Each channel owns one factory that holds its processing object, its mapper and its
        /// access point.
        /// </summary>
        IPALIFDigitizerProcessing DigitizerProcessing { get; }
        IPALIFDigitizerMapper DigitizerMapper { get; }
        AC_MiddleTierPublic.IChannelAccessPoint ChannelAccessPoint { get; }
        /// <summary>
        /// Only the processing parameters can be replaced after creation.
        /// </summary>
        IPalProcessingParam ProcessingParams { get; set; }
    }
}
