namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Power level and flatness cal for one external source.
    /// </summary>
    public interface IExternalSrcPower
    {
        #region public Property

        /// <summary>
        /// Source output power.
        /// </summary>
        float Power { get; set; }

        #endregion

        #region public Method

        /// <summary>
        /// Manually Perform a cal
        /// </summary>
        void PerformFlatnessCal();

        /// <summary>
        /// Returns whether or not Flatness Cal exists
        /// </summary>
        bool FlatnessCalExist();

        #endregion
    }
}
