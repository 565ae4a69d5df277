/*
 * A phase-calibration state that sends the zero-measured phase list to the DSP as a phase offset,
 * enables it and starts a sweep. At the end of the sweep it disables the offset, computes the
 * phase offset and the calibration coefficient for the current port pair, and changes to
 * SweepingState. One instance, created on first use, is shared through Instance.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    class MeasureAdjustedPhaseState : PhaseCalStateBase
    {
        private MeasureAdjustedPhaseState()
        {
        }

        public static PhaseCalStateBase Instance
        {
            get
            {
                // Created on first access and reused afterward; the constructor is private, so
                // this is the only way to get one.
                if (state == null)
                {
                    state = new MeasureAdjustedPhaseState();
                }

                return state;
            }
        }

        static PhaseCalStateBase state;

        public override PhaseCalStateMachineBase.CalibrationState State
        {
            get { return PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase; }
        }

        public override String Name
        {
            get { return "MeasureAdjustedPhase"; }
        }

        /// <summary>
        /// The offset list is switched off before the calculations, so later sweeps run without it.
        /// The phase offset is computed before the coefficient, and the state then changes back to
        /// sweeping.
        /// </summary>
        public override void EndOfSweep()
        {
            //turn off the phase offset data
            PhaseCalPersistence.Instance.SetPhaseOffsetListUseState(false);

            //Calculate the phase offset
            PhaseCalStateMachine.phaseCal.CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase);

            //Calculate the cal coeff
            PhaseCalStateMachine.phaseCal.CalculateCalCoefficient(PhaseCalStateMachine.CurrentPortPair);

            //start over
            ChangeState(SweepingState.Instance);
        }

        /// <summary>
        /// Data is sent to the DSP before its use is switched on, and both happen before the sweep
        /// starts.
        /// </summary>
        protected override void Entry()
        {
            //poke the phase offset data to the dsp
            PhaseCalPersistence.Instance.SendPhaseOffsetDataToDsp(PhaseCalStateMachine.phaseCal.ZeroMeasuredPhaseList);

            //turn the phase offset data on
            PhaseCalPersistence.Instance.SetPhaseOffsetListUseState(true);

            StartSweep();
        }
    }
}
