namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// What the hybrid cal reads and sets on the common RF cal parameters.
    /// </summary>
    internal interface IIHybridCalAcess
    {
        /// <summary>
        /// True once the isolation of the cal has been measured.
        /// </summary>
        bool IsolationMeasured { get; set; }
    }
}
