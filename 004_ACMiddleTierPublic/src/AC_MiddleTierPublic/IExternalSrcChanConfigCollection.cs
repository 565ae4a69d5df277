using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Collection of external source configuration
	/// </summary>
	public interface IExternalSrcChanConfigCollection
	{
		#region public Property

		#region public events

		/// <summary>
		/// Event fires when the external source state changes
		/// </summary>
		event EventHandler<ExternalSrcEventArg<bool>> IsActiveModeChangedEvent;

		/// <summary>
		/// Event fires when the external source flatness state changes
		/// </summary>
		event EventHandler<ExternalSrcEventArg<bool>> FlatnessCalActiveModeChangedEvent;

		/// <summary>
		/// Event fires when the external source fast trigger state changes
		/// </summary>
		event EventHandler<ThreeParamEventArgs <bool>> IsFastTriggerModeChangedEvent;

		#endregion

		/// <summary>
		/// Count of external source configuration
		/// </summary>
		int Count {	get; }

		/// <summary>
		/// Returns the collection of available external sources
		/// </summary>
		IExternalSrcChanConfig	this[MTEnum.ExtSrcEnum key]	{ get; }

		/// <summary>
		/// Gets/sets the fast trigger mode
		/// </summary>
		bool IsFastTriggerMode				{ get; set; }
		#endregion

		#region public Method
		/// <summary>
		/// Returns the collection of available external sources
		/// </summary>
		/// <returns> The collection of available external sources</returns>
		IEnumerator<IExternalSrcChanConfig> GetEnumerator();
		#endregion
	    event EventHandler<ExternalSrcEventArg<bool>> IsRFOnChangedEvent;
	}
}
