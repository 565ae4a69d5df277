namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Line standard data; LineLoss applies at RefFrequency.
    /// </summary>
    public interface ILRXLineModel
    {
        double Length { get; set; }
        double LineLoss { get; set; }
        double RefFrequency { get; set; }
    }
}
