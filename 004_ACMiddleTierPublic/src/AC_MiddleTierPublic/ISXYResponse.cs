namespace AC_MiddleTierPublic
{
    /// <summary>
    /// A trace's general S-parameter response Sxy: its receiver (x) and driving (y) ports,
    /// zero-based.
    /// </summary>
    public interface ISXYResponse
    {
        uint DrivingPort { get; set; }
        uint ReceiverPort { get; set; }
    }
}
