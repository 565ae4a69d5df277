namespace AC_MiddleTierPublic
{
    // define width and delay of a pulse
    public interface IPulseInfo
    {
        /// <summary>
        /// Seconds.
        /// </summary>
        double Width { get;set; }
        double Delay { get; set; }// always positive, with width, overtake tmin if necessary
        bool IsValid { get; }
        double Total { get; }
    }
}
