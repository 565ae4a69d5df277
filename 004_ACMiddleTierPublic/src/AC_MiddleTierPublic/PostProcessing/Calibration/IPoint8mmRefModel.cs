namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Reference model of one sex of the 0.8 mm connector; it holds the same standards as the W1
    /// model.
    /// </summary>
    public interface IPoint8mmRefModel : IW1RefModel
    {
    }
}
