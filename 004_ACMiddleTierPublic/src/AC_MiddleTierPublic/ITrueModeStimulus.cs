/*
 * Controls the true mode stimulus: reference port, power offset, phase sweep state and TMS mode,
 * each with a three-parameter change event, plus a port config mismatch event. PhaseSweepIsAllowed
 * and ValidatePortConfig report their checks as bools.
 */
using System;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTierPublic
{
    public interface ITrueModeStimulus
    {
        event EventHandler<ThreeParamEventArgs<int>> RefPortNumChangeEvent;
        event EventHandler<ThreeParamEventArgs<float>> PowerOffsetChangedEvent;        
        event EventHandler<ThreeParamEventArgs<bool>> PhaseSweepStateChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.TMSState>> TMSModeChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.TMSState>> TMSPortConfigMismatchEvent;

        ILinearPhaseSweep LinearPhaseSweep { get; set; }
        bool PhaseSweepIsAllowed();
        void SetRestartSweep();
        void SendPhaseAndPowerOffsets();
        bool ValidatePortConfig();
        int RefPortNum { get; set; }
        // false - no phase sweep, 
        // true - phase sweep; only FSW and LPS allowed
        bool PhaseSweepState { get; set; }
        float PowerOffset { get; set; }
        MTEnum.TMSState TMSMode { get; set; }
        void SetToDefault();
        /// <summary>
        /// Unlike the int RefPortNum, this is a read-only port enum.
        /// </summary>
        MTEnum.PortNumberEnum SystemRefPortNum { get; }
        void HookTraceMixedModePortEvent(ITrace activeTrace);
    }
}
