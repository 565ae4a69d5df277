namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Data container for Waveguide Cal Kit definition data.
    /// </summary>
    /// <remarks>
    /// Inherits ICalKit.
    /// </remarks>
    public interface IWaveGuideKit : ICalKit
    {
		#region Properties (3)

		/// <summary>
		/// Gets or sets value for cutoff frequency in Hertz.
		/// </summary>
		/// <remarks>
		/// (double) Direct Read/Write
		/// </remarks>
		double CutOffFreq { get; set; }


		/// <summary>
		/// Gets or sets value for dielectric constant.
		/// </summary>
		/// <remarks>
		/// (double) Direct Read/Write
		/// </remarks>
		double Dieletric { get; set; }

		/// <summary>
		/// Gets or sets value for short offset length in meters.
		/// </summary>
		/// <remarks>
		/// (double) Direct Read/Write
		/// </remarks>
		double Short1OffsetLength { get; set; }

		#endregion Properties
    }
}
