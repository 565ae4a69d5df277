namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The broadband calibration's breakpoint frequency for one calibration number.
    /// </summary>
    public interface IBroadbandCalSubSet
    {
        MTEnum.CalNum CalNum { get; }
        double BreakPointFreq { get; set; }
    }
}
