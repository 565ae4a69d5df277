/*
 * Per-channel internal source configs indexed by IntSrcEnum, with collection-wide flags for fast
 * trigger, spur check, common offset, phase sync and both sources on. Changes to active, auto or
 * manual, flatness-cal and source state come through InternalSrcEventArg events, and the
 * fast-trigger change comes through ThreeParamEventArgs.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
	public interface IInternalSrcChanConfigCollection
	{
		#region public Property

		#region public events
		event EventHandler<InternalSrcEventArg<bool>> IsActiveModeChangedEvent;
		event EventHandler<InternalSrcEventArg<bool>> IsAutoManualModeChangedEvent;
		event EventHandler<InternalSrcEventArg<bool>> FlatnessCalActiveModeChangedEvent;
		event EventHandler<ThreeParamEventArgs<bool>> IsFastTriggerModeChangedEvent;
		#endregion

		int Count { get; }  
		IInternalSrcChanConfig this[MTEnum.IntSrcEnum key] { get; }
		bool IsFastTriggerMode { get; set; } 
		#endregion

		#region public Method
		IEnumerator<IInternalSrcChanConfig> GetEnumerator();
		#endregion
	    event EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>> IsSrcStateChangedEvent;
	    bool SpurCheckEnabled { get; set; }
	    bool CommonOffsetEnabled { get; set; }
	    bool PhaseSyncEnabled { get; set; }
	    bool IsBothSRCON { get; set; }
	}
}
