namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The 0.8 mm cal kit: a male and a female reference model.
    /// </summary>
    public interface IPoint8mmKit : ICalKit
    {
        IPoint8mmRefModel MaleModel { get; }
        IPoint8mmRefModel FemaleModel { get; }
    }
}
