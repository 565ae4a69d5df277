namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Description of IHarmonic.
    /// </summary>
    public interface IHarmonic : IApplication
    {
        /// <summary>
        /// Harmonic number used by this application.
        /// </summary>
        int  HarmonicNumber { get; set; }
    }
}
