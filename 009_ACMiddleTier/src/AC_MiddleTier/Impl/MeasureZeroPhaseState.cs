/*
 * One step of the phase-calibration state machine. On entry it switches off the DSP phase-offset
 * list, sets the hardware phase offset to zero, commits channel 1 and starts a sweep. When that
 * sweep ends, it has phaseCal compute the offset for this step and then moves to
 * MeasureAdjustedPhaseState.
 */
using AC_Ham;
using RalleRa;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    class MeasureZeroPhaseState : PhaseCalStateBase
    {
        static PhaseCalStateBase state;

        MeasureZeroPhaseState()
        { }

        public static PhaseCalStateBase Instance
        {
            get
            {
                // Created on first access; after that every caller gets the same instance, and the
                // private constructor keeps other code from making more.
                if (state == null)
                {
                    state = new MeasureZeroPhaseState();
                }
                return state;
            }
        }

        public override PhaseCalStateMachineBase.CalibrationState State
        {
            get { return PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase; }
        }

        public override string Name
        {
            get { return "MeasureZeroPhase"; }
        }

        public override void EndOfSweep()
        {
            this.PhaseCalStateMachine.phaseCal.CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase);
            // The offset is computed before the state change, so the next state starts with this
            // step's result already in phaseCal.
            ChangeState(MeasureAdjustedPhaseState.Instance);
        }

        protected override void Entry()
        {
            // The list is turned off and the offset zeroed before the commit, so the sweep started
            // below runs with no stored offset applied.
            PhaseCalPersistence.Instance.SetPhaseOffsetListUseState(false);
            PhaseCalHardwareControl.Instance.SetPhaseOffset(0.0);
            SystemControl.Instance.ForceCommit(ChannelEnum.Ch1);  // Phase Cal is only on Ch1.
            StartSweep();
        }
    }
}
