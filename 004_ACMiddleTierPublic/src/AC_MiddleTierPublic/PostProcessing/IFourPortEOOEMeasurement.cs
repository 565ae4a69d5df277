namespace AC_MiddleTierPublic.PostProcessing
{
    using System.Collections.Generic;
    using System;

	/// <summary>
	/// Postproc interface for 4-Port EO/OE Measurement
	/// </summary>
    public interface IFourPortEOOEMeasurement 
    {
		/// <summary>
		/// Raised after each input changes, so listeners can refresh their views.
		/// </summary>
		event System.EventHandler ConfigSelectionChangeEvent;
		
		event System.EventHandler EOPortSelectionChangeEvent;
		
		event System.EventHandler OEPortSelectionChangeEvent;

		event System.EventHandler CHXFilePathChangeEvent;

		event System.EventHandler SnPFilePathChangeEvent;

        event System.EventHandler SwapPortSettingChangeEvent;

		#region Properties (8)

		/// <summary>
		/// get/set selected config selection
		/// </summary>
		MTEnum.FourPortEOOEConfig ConfigSelection { get; set; }

		/// <summary>
		/// get/set selected EO port selection
		/// </summary>
		/// <value>The EO port selection.</value>
		MTEnum.CalPortBit EOPortSelection { get; set; }

		/// <summary>
		/// get/set selected OE port selection
		/// </summary>
		/// <value>The OE port selection</value>
		MTEnum.CalPortBit OEPortSelection { get; set; }

		/// <summary>
		/// get/set selected CHX file
		/// </summary>
		/// <value>The CHX file path.</value>
		string CHXFilePath { get; set; }

		/// <summary>
		/// Gets/sets selected 4-Port Snp file
		/// </summary>
		string SnPFilePath { get; set; }

        /// <summary>
        /// Gets or sets port assignment for s4p measurement
        /// </summary>
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; set; }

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
		/// Calculates the ERx and Vx error terms for a multiport system
		/// </summary>
		/// <param name="measType">Measurement type to be peformed.</param>
		/// <returns>IEOOEMeasurementMsg interface object</returns>
		/// <remarks>
		/// a 4X4 switch configuration option must be installed on the PNA to run the EO2E measurement
		/// </remarks>
		IEOOEMeasurementMsg CalculateErrorTerm(MTEnum.FourPortMeasurementType measType);

		/// <summary>
		/// Clean up - Inputs are set to Default
		/// </summary>
		void SetToDefault();

		/// <summary>
		/// To validate if the CHX file selected by the user is valid.
		/// </summary>
		/// <param name="chxFilePath">Full path to the CHX file.</param>
		/// <param name="eoPort">EO PORT</param>
		/// <param name="oePort">OE PORT</param>
		/// <param name="selectedConfig">The selected config.</param>
		/// <returns>
		/// IEOOEMeasurementMsg interface object
		/// </returns>
		IEOOEMeasurementMsg ValidatePortandCHXFile(string chxFilePath, MTEnum.CalPortBit eoPort
												   , MTEnum.CalPortBit oePort, MTEnum.FourPortEOOEConfig selectedConfig);

		/// <summary>
		/// Core function to synchronize the inputs for the 4-port EO/OE Measurement
		/// </summary>
		/// <remarks>
		/// Used when ProtocolCopyHandler requests a Response clone in the Protocol TestBlock.
		/// </remarks>
		void InitializeFromClone(IFourPortEOOEMeasurement clone);

		#endregion Methods
        bool UseCurrentCal { get; set; }
    }
}
