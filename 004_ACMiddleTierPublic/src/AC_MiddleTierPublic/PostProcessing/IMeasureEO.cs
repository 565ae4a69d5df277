namespace AC_MiddleTierPublic.PostProcessing
{
	using System;

	/// <summary>
	/// Responsible for measurement and creation of EO character ferror term files.
	/// </summary>
    public interface IMeasureEO 
    {
		/// <summary>
		/// Raised when the matching characterization file path changes.
		/// </summary>
		event System.EventHandler OECharFilePathChangeEvent;
		
		event System.EventHandler EOCharFilePathChangeEvent;

		#region Properties (6)

		/// <summary>
		/// Gets or sets the EO port selection.
		/// </summary>
		/// <value>The EO port selection.</value>
		MTEnum.CalPortBit EOPortSelection { get; set; }

		/// <summary>
		/// Gets or sets the OE port selection.
		/// </summary>
		/// <value>The OE port selection.</value>
		MTEnum.CalPortBit OEPortSelection { get; set; }

		/// <summary>
		/// Gets or sets the file name of the CHX file containing OE error terms.
		/// </summary>
		/// <value>The CHX file path.</value>
		string CHXFilePath { get; set; }

		/// <summary>
		/// Gets or sets the file name of OE char file.
		/// </summary>
		/// <value>The OE char file path.</value>
		string OECharFilePath { get; set; }

		/// <summary>
		/// Gets or sets the char file path.
		/// </summary>
		/// <value>The char file path.</value>
		string EOCharFilePath { get; set; }

		/// <summary>
		/// Gets or sets the config selection.
		/// </summary>
		/// <value>The config selection.</value>
		MTEnum.FourPortEOOEConfig ConfigSelection { get; set; }

		#endregion Properties

		#region Methods (4)

		/// <summary>
        /// To calculate the EO error terms using the EOOE data and values supplied by the user.
		/// </summary>
		/// <returns>IEOOEMeasurementMsg interface object.</returns>
		IEOOEMeasurementMsg GoMeasureEO();

      	/// <summary>
        /// To calculate the 4-port EO and OE error terms using the EOOE data and values supplied by the user.
        /// </summary>
        /// <returns>IEOOEMeasurementMsg interface object.</returns>
        IEOOEMeasurementMsg GoMeasureEO4Port();

		/// <summary>
		/// Clean up - Inputs are set to Default
		/// </summary>
		void SetToDefault();

	    /// <summary>
	    /// Core function to synchronize the inputs for the IMeasureEO
	    /// </summary>
	    /// <remarks>
	    /// Used when ProtocolCopyHandler requests a Response clone in the Protocol TestBlock.
	    /// </remarks>
	    void InitializeFromClone(IMeasureEO clone);

		#endregion Methods
    }
}
