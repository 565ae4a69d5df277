using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Maintains the GPIB adddress assigment
	/// </summary>
	public interface IGPIBConfiguration
	{
		#region public Event
		/// <summary>
		/// One change event per address; the new address is passed as the argument.
		/// </summary>
		event EventHandler<OneParamEventArg<int>> SystemGPIBAddressChangeEvent;
		event EventHandler<OneParamEventArg<int>> DedicatedGPIBAddressChangeEvent;
		event EventHandler<OneParamEventArg<int>> PowerMeterAddressChangeEvent;
		event EventHandler<OneParamEventArg<int>> FrequencyCounterAddressChangeEvent;
		event EventHandler<OneParamEventArg<int>> ExtTestSetAddressChangeEvent;
       
        /// <summary>
        /// Fires when the remote language selection changes.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.RemoteLanguageSel>> RemoteLanguageSelectionChangeEvent;
		#endregion

		#region public Property
		/// <summary>
		/// Gets or Sets the GPIB Remote language
		/// </summary>
		MTEnum.RemoteLanguageSel Language { get; set;}

		/// <summary>
		/// GPIB address for the instrument over the dedicated GPIB port
		/// </summary>
		int DedicatedGPIBAddress { get; }

		/// <summary>
		/// GPIB address for the instrument
		/// </summary>
		int SystemGPIBAddress{get; set;}

        /// <summary>
        /// Address of each external source, keyed by source number.
        /// </summary>
        void SetExternalSrcAddress(MTEnum.ExtSrcEnum SrcNumber, int Address);

        int GetExternalSrcAddress(MTEnum.ExtSrcEnum SrcNumber);

		/// <summary>
		/// The power meter address
		/// </summary>
		int PowerMeterAddress{get; set;}

		/// <summary>
		/// The frequency counter address
		/// </summary>
		int FrequencyCounterAddress{get; set;}

		/// <summary>
		/// External Test Set address
		/// </summary>
		int ExternalTestSetAddress{get; set;}
		#endregion
	    int HFPowerMeterAddress { get; set; }
	    int DBandPowerMeterAddress { get; set; }
	    int GBandPowerMeterAddress { get; set; }
	    int BroadbandPowerMeterAddress { get; set; }
	    event EventHandler<OneParamEventArg<int>> HFPowerMeterAddressChangeEvent;
	    event EventHandler<OneParamEventArg<int>> DBandPowerMeterAddressChangeEvent;
	    event EventHandler<OneParamEventArg<int>> GBandPowerMeterAddressChangeEvent;
	    event EventHandler<OneParamEventArg<int>> BroadbandPowerMeterAddressChangeEvent;
	    MTEnum.QueryStatus ConfigELVAPowerMeter(MTEnum.PowerMeterSel powerMeter);
	}
}
