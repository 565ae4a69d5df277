namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Internal source settings for spectrum analysis. It includes internal source CW settings.
    /// </summary>
    public interface ISpectrumAnalysisInternalSrcSettings
    {
        MTEnum.IntSrcStateEnum IntSrcState { get; set; }
        bool IsCWModeOn { get; set; }
        double CWFrequency { get; set; }
    }
}
