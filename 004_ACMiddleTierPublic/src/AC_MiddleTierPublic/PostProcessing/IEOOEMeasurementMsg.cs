namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Result of an EO/OE operation; check ErrorCode before using any output.
    /// </summary>
    public interface IEOOEMeasurementMsg 
    {
		#region Properties (1)

        /// <summary>
        /// Returns error code of the calculation.
        /// </summary>
        MTEnum.EOMeasurementErrorEnum ErrorCode { get; }

		#endregion Properties
    }
}
