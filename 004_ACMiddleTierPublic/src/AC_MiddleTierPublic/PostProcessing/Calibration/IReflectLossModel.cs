namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The loss of a reflect standard's line: LineLoss at the frequency RefFrequency.
    /// </summary>
    public interface IReflectLossModel
    {
        double LineLoss { get; set; }
        double RefFrequency { get; set; }
    }
}
