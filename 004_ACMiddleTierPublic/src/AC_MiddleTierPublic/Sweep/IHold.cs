/*
 * Per-channel hold control with restart, hold, continue, single-sweep and TMS hold calls, a
 * read-only function and a HoldFunctionEvent.
 */
using System;

namespace AC_MiddleTierPublic.Sweep
{
    public interface IHold
    {
        MTEnum.HoldFunctionEnum Function { get; }
        void RestartSweep();
        void HoldChannel();
        void ContinueChannel();
        void SingleSweepHoldChannel();
        event EventHandler HoldFunctionEvent;
        void HoldTMSChannel();
    }
}
