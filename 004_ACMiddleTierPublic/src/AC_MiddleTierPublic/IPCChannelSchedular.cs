/*
 * Declares a per-channel sweep scheduler: start, stop and current indexes, the current driving
 * port, sweep counts, display synchronization, hold state, and point-by-point triggering, with
 * events for sweep restart and display sync.
 */
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IPCChannelSchedular
    {
        event EventHandler SweepRestartEvent;
        event EventHandler SynchronizeDisplayEvent;
		
        int StartIndex { get; set;}
        int StopIndex { get; set; }
        int CurrentIndex { get; }
        MTEnum.PortNumberEnum CurrentDrivingPort { get; set; }

        bool SynchronizeDisplay { get; set;}
        int ChSweepCountNeeded { get; set; }
        int SweepCount { get; set;}
        bool CheckSynchronized { get; set;}
        /// <summary>
        /// SynchObject is typed as object, which is the form a C# lock statement takes.
        /// </summary>
        object SynchObject { get; }
        MTEnum.HoldFunctionEnum HoldState { get; set; }

        void Execute();
        void InitializeSweepCount();
        MTEnum.ChannelEnum ChanNum { get; }
        /// <summary>
        /// UpdateIndexes takes uint, while StartIndex and StopIndex are int.
        /// </summary>
        void UpdateIndexes(uint start, uint stop);
        bool IsInDigitizerApp {get;}
        void TriggerNextPoint();
        /// <summary>
        /// One overload takes a DAC value, and the other takes none.
        /// </summary>
        void TriggerNextPoint(uint dacVal);
        bool ReadyForTriggerNextPoint { get; }
        void SetChannelTriggerForIMDView(MTEnum.ChannelEnum ch);
        bool NeedToClearFreqTableMessage { get; set; }
    }
}
