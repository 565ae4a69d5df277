namespace AC_MiddleTierPublic
{

    /// <summary>
    /// This interface is for Gain Ranging settings in FCA which are NOT recorded in CAl
    /// Therefore, no backup is needed.
    /// </summary>
    public interface IGainRangingSettings
    {
        /// <summary>
        /// Get and Set the AutoGainRangingEnabled
        /// </summary>
        bool AutoGainRangingEnabled{ get; set; }
        /// <summary>
        /// Get and Set the Manual Gain Ranging value
        /// </summary>
        MTEnum.ManualGainRangingEnum  ManualGainRangingValue{ get; set; }
    }
}           
