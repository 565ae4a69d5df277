using PAL;
using PAL.PALEnums;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using RalleRa.DspConst;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Drives the per-channel pulse schedulers, with triggers used to wait for channel and IMD view
    /// events.
    /// </summary>
    internal interface IIPCScheduler
    {
        bool IsCancel 
        {
            get;
            set;
        }

        bool IsWaitingForChTrigger
        {
            get;
            set;
        }

        bool IsWaitingForIMDViewTrigger
        {
            get;
            set;
        }
        

        ChannelEnum StartingChannel
        {
            get;
        }

        /// <summary>
        /// Callers block on this event while IsWaitingForChTrigger is set.
        /// </summary>
        ManualResetEventWithMonitor ChannelTrigger
        {
            get;
        }

        ManualResetEventWithMonitor IMDViewTrigger
        {
            get;
        }

        void Init();

        void Start();

        void Stop();

        void Pause();

        /// <summary>
        /// This overload names the channel to restart from; the other restarts without giving one.
        /// </summary>
        void Restart(AC_MiddleTierPublic.MTEnum.ChannelEnum startingChannel);

        void Restart();
        

        void SetHoldFunction(ChannelEnum ch, HOLD_FUNCTION type);

        void SetUnHoldFunction(ChannelEnum ch, UNHOLD_FUNCTION type);

        void SetClearUnholdFunction(ChannelEnum ch);

        /// <summary>
        /// Looks up the scheduler of one channel.
        /// </summary>
        IPCChannelSchedular this[ChannelEnum key] { get; }

        PCSchedularState State
        {
            get;
            set;
        }

        PulseProgStep ProgStep
        {
            get;
            set;
        }
       
        
        uint CurrentIndex
        {
            get;
        }

        bool DoTimingPrints
        {
            get;
        }

        //Update the indexes every time the start or stop is modified
        void UpdateIndexes(uint start, uint stop, uint channel, uint pwrSwpFreqIndex);
        /// <summary>
        /// Links the pulse processing scheduler this one drives.
        /// </summary>
        void LinkPulseSchedular(IIPulseProcessingScheduler pSchedular);
        void LinkTMSSchedular();
        void LinkIMDViewSchedular();
        void LinkSPASchedular();
        /// <summary>
        /// Pairs with ChanNumInPowerCalState, which names the channel under power calibration.
        /// </summary>
        void InPowerCalState(bool state);
        void ChanNumInPowerCalState(ChannelEnum num);

        
    }
}
