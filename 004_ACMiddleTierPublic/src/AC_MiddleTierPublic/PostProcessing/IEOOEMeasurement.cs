namespace AC_MiddleTierPublic.PostProcessing
{
    using System;

	/// <summary>
	/// Postproc interface for EO/OE Measurement
	/// </summary>
    public interface IEOOEMeasurement 
    {
		/// <summary>
		/// Raised after each input changes, so listeners can refresh their views.
		/// </summary>
		event System.EventHandler EOPortSelectionChangeEvent;

		event System.EventHandler CHXFilePathChangeEvent;

		event System.EventHandler S2PFilePathChangeEvent;

        event System.EventHandler SwapPortSettingChangeEvent;

        #region Properties (5)

		/// <summary>
		/// get/set selected EO port selection
		/// </summary>
		/// <value>The EO port selection.</value>
		MTEnum.CalPortBit EOPortSelection { get; set; }

		/// <summary>
		/// get/set selected CHX file
		/// </summary>
		/// <value>The CHX file path.</value>
		string CHXFilePath { get; set; }

		/// <summary>
		/// Gets/sets selected 2-Port s2p file
		/// </summary>
		string S2PFilePath { get; set; }

        /// <summary>
        /// Gets or sets if port swapping, is set or not.
        /// </summary>
        bool IsSwapPort { get; set; }

		/// <summary>
		/// MeasureEO addin
		/// </summary>
		IMeasureEO MeasureEO { get; set; }

		#endregion Properties

		#region Methods (4)

        /// <summary>
        /// To calculate the error terms using the EOOE data and values supplied by the user.
        /// </summary>
        /// <returns>IEOOEMeasurementMsg interface object.</returns>
        IEOOEMeasurementMsg CalculateErrorTerm();

		/// <summary>
		/// Clean up - Inputs are set to Default
		/// </summary>
		void SetToDefault();

	    /// <summary>
	    /// To validate if the CHX file selected by the user is valid.
	    /// </summary>
	    /// <param name="chxFilePath">Full path to the CHX file.</param>
	    /// <param name="eoPort">EO PORT.</param>
		/// <returns>IEOOEMeasurementMsg interface object.</returns>
		IEOOEMeasurementMsg ValidateCHXFile(string chxFilePath, MTEnum.CalPortBit eoPort);

		/// <summary>
		/// Core function to synchronize the inputs for the EO/OE Measurement
		/// </summary>
		/// <remarks>
		/// Used when ProtocolCopyHandler requests a Response clone in the Protocol TestBlock.
		/// </remarks>
		void InitializeFromClone(IEOOEMeasurement clone);

		#endregion Methods
        bool UseCurrentCal { get; set; }
    }
}
