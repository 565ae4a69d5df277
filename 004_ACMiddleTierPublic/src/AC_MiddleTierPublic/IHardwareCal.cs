namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Contents of Hardware Calibration
	/// </summary>
	public interface IHardwareCal
	{
		#region public Property

		/// <summary>
		/// Returns the interface to Vesuvius Cal
		/// </summary>
		IMsVesuviusCal VesuviusCal {get;}

		/// <summary>
		/// Returns the interface to Krakatoa Cal
		/// </summary>
		IMsVesuviusCal KrakatoaCal {get;}

		/// <summary>
		/// Returns the interface to SourceCal
		/// </summary>
		ISourceCal SourceCal {get;}

		/// <summary>
		/// Returns the Local oscillator calibration collections
		/// </summary>
		ILoCalCollection LoCals {get;}

		/// <summary>
		/// Returns the Baseband LO calibration only if the unit is modular baseband.
		/// </summary>
		ILoCal ModularBBLoCal {get;}

		/// <summary>
		/// Gets the M5 oversample SWQ power cal collection.
		/// </summary>
		ISQMPowerCalCollection SQMPowerCals{get;}

		/// <summary>
		/// Get the interface to IFCal
		/// </summary>
		IIFCalInterface IFCal{ get;}

		/// <summary>
		/// Get the interface to IF Filter Cal
		/// </summary>
		IIFCalInterface IFFilterCal{ get;}

		/// <summary>
		/// Returns whether or not hardware cal is in progress
		/// </summary>
		bool CalInProgress {get;}

		/// <summary>
		/// Gets the interface to Alc Cal
		/// </summary>
		IAlcCal AlcCal{ get;}

		/// <summary>
		/// Gets the interface to current LO Cal
		/// </summary>
		ILoCal LoCal{ get;}

		/// <summary>
		/// Gets the interface to current Modular BB ALC Cal
		/// </summary>
		IAlcCal ModularBBAlcCal{ get;}

		/// <summary>
		/// Gets the interface to AnalogIn Cal
		/// </summary>
		IAnalogInCal AnalogInCal{ get;}

		/// <summary>
		/// Gets the interface to 10 MHz System Reference Cal
		/// </summary>
		ISystemReferenceCal TenMHzCal{ get;}

		/// <summary>
		/// Gets the interface to 100 MHz System Reference Cal
		/// </summary>
		ISystemReferenceCal HundredMHzCal{ get;}

		/// <summary>
		/// Gets the interface to Flat Port Cal control
		/// </summary>
		IFlatTestPortCalControl FlatTestPortCalCtrl { get; }

		/// <summary>
		/// Gets the interface to Linear Port Cal control
		/// </summary>
		ILinearPowerCalControl LinearPowerCalCtrl { get; }

		/// <summary>
		/// Gets interface to apply hardware cal setup
		/// </summary>
		IApplyHardwareCalSetup ApplySetup{ get;}

		/// <summary>
		/// Gets the interface to VCO Cal
		/// </summary>
		IVCOCal VCOCal { get; }
		#endregion  //public Property

		#region public Method

		/// <summary>
		/// Saves an xml with all hardware cal information to the specified file
		/// </summary>
		bool SaveAllHWCal(string fileName);

		/// <summary>
		/// Loads an xml file with all hardware cal inforamtion
		/// </summary>
		bool LoadAllHWCal(string fileName);

		#endregion
	    IModMMAlcCal ModularMMIFLevelingAlcCal { get; }
	    IAlcCal ModularBBStdAlcCal { get; }
	    IModularBBAlcCals ModBBAlcCals { get; }
	}
}
