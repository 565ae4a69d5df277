using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	
	/// <summary>
	/// Collection of configured channels
	/// </summary>
	public interface IChannelCollection
	{
		/// <summary>
		/// Event fires when active channel changes
		/// </summary>
		event EventHandler ActiveChannelChangeEvent;

		/// <summary>
		/// Event fires when channel layout changes
		/// </summary>
		event EventHandler ChannelLayoutEvent;

		/// <summary>
		/// Event fires when number of channel displays changes
		/// </summary>
		event EventHandler NumberOfChanDisplayEvent;
		
		/// <summary>
		/// Event fires when all channels sweep mode changes
		/// </summary>
		event EventHandler<OneParamEventArg<bool>> ChannelsAllSweepChangeEvent;

		/// <summary>
		/// Number of channel configured
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Active channel
		/// </summary>
		IChannel ActiveChannel { get; }

		/// <summary>
		/// Active channel number
		/// </summary>
		MTEnum.ChannelEnum ActiveChannelNumber { get; set; }

		/// <summary>
		/// Gets/sets the state of whether or not all channels swept when the system is triggered.
		/// </summary>
		bool ChannelsAllSweep { get; set; }
	

		/// <summary>
		/// If ChannelsAllSweep is off, SingleSweepMask is a bitmask representing which channels to sweep when triggered
		/// </summary>
		ulong SingleSweepMask { get; set; }

		/// <summary>
		/// Returns the collection of channels
		/// </summary>
		/// <param name="key"> Channel to retrieve</param>
		/// <returns> Returns the channel desired</returns>
		IChannel this[object key] {	get; set; }

		/// <summary>
		/// Number of displayed channel(s)
		/// </summary>
		int NumOfDisplayChannels { get; set; }

		/// <summary>
		/// Channel layout configuration
		/// </summary>
		MTEnum.ChannelSubChannelLayoutEnum ChannelLayout { get; set; }
		
		#region Method - GetEnumerator
		/// <summary>
		/// Returns list of available channel configurations
		/// </summary>
		IEnumerator<IChannel> GetEnumerator();

		#endregion

		/// <summary>
		/// Activates the next channel
		/// </summary>
		void NextChanActive();

		/// <summary>
		/// Activates the previous channel
		/// </summary>
		void PrevChanActive();

		/// <summary>
		/// Sets the active channel in the one active channel display
		/// </summary>
		void SetActiveChannelDivToAllChan();


	    bool SweepOnlyActChannel { get; set; }
	    event EventHandler<OneParamEventArg<bool>> SweepOnlyActChannelValueChangeEvent;
	    void SetAllXAxisLabelDisplay(bool show);
	    IChannelReconfig ChannelReconfig { get; }
	    MTEnum.ChannelEnum SweepingChannelNumber { get; }
	}
}
