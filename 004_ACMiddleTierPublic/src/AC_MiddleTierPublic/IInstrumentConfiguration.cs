namespace AC_MiddleTierPublic
{
	/// <summary>
	/// The interface for the configuration items of a single PNA - both hardware and software
	/// </summary>
	public interface IInstrumentConfiguration
	{
		/// <summary>
		/// Raised when [10 MHz reference connected event].
		/// </summary>
		event System.EventHandler<OneParamEventArg<MTEnum.TenMHzReference>> TenMHzReferenceConnectedEvent;

		/// <summary>
		/// Raised when the 100MHz reference is connected
		/// </summary>
		event System.EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>> HundredMHzReferenceConnectedEvent;
		
		/// <summary>
		/// Gets the VISA/SICL Handle for the PNA
		/// </summary>
		string Handle { get; }

		/// <summary>
		/// Gets the unique instrument serial number(s) of installed RF modules in this PNA (i.e. "My12345678")
		/// </summary>
		System.Collections.Generic.List<string> InternalSerialNumber { get; }

		/// <summary>
		/// Gets the instrument and software version number (i.e. /"A.00.90/").
		/// </summary>
		string VersionNumber { get; }

		/// <summary>
		/// Gets or sets the DSP version installed in the PNA.
		/// </summary>
		uint DSPVersionNumber { get; set; }

		/// <summary>
		/// Gets the last backward compatible version number (i.e. "A.00.80").
		/// </summary>
		string LastBackwardCompatibleVersionNumber { get; }

		/// <summary>
		/// Gets whether the 10 MHz reference is internal or external
		/// </summary>
		MTEnum.TenMHzReference TenMHzReferenceConnection { get; set; }

		/// <summary>
		/// Gets whether 100 MHz Ref in is connected
		/// </summary>
		/// <value><c>true</c> if [is hundred MHz ref connected]; otherwise, <c>false</c>.</value>
		MTEnum.HundredMHzReference HundredMHzRefConnection { get; set; }
	}
}
