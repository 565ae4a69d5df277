/*
 * Runs sweeping for one channel. It exposes the current point index, trigger and hold state and
 * the driving port, and offers Execute, RestartSweep and InitializeSweepCount. UpdateIndexes takes
 * unsigned start and stop values, while CurrentIndex is a signed int.
 */
namespace AC_MiddleTierPublic
{
    public interface IPulseChannelSchedular
    {
        int CurrentIndex { get; }
        uint TriggerStatus { get; }
        MTEnum.PortNumberEnum CurrentDrivingPort { get; set; }
        int ChSweepCountNeeded { get; set; }
        bool CheckSynchronized { get; set; }
        object SynchObject { get; }
        MTEnum.HoldFunctionEnum HoldState { get; }
        MTEnum.TriggerType TriggerType { get; }
        void RestartSweep();
        void Execute();
        void InitializeSweepCount();
        MTEnum.ChannelEnum ChanNum { get; }
        bool IsGainRangingEnabled { get; set; }
        void UpdateIndexes(uint start, uint stop);
        bool IsInDigitizerApp { get; }
    }
}
