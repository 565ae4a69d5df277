namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// One step that turns a span of swept points into stimulus and receive ratios in the temporary
    /// buffers.
    /// </summary>
    interface IStoreRatioData
    {
        /// <summary>
        /// Calculate stimulus and receive power and and store to a Measurement Tmstempbuffer object
        /// 
        /// </summary>
        /// <param name="startIndex">start sweep index</param>
        /// <param name="stopIndex">stop sweep index</param>
        /// <param name="processor">reference to tms processor</param>
        /// <returns>Error Code</returns>
        int Store(int startIndex, int stopIndex, ITMSProcessor processor);
    }
}
