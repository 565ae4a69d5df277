/*
 * One shared instance drives a differential calibration sequence for a TMS processor. Enter takes
 * the pair's differential calibration sweep parameters, rewinds them and runs ConfigureSweep and
 * Sweep. Each configured sub-sweep sends its measurement table, sets a phase target from the
 * reference port, and sends and enables a phase offset list, while a power offset list is built
 * but left disabled. Execute computes phase and amplitude offsets over the processed points.
 * EndOfSweep either moves to the next parameter set or pushes both lists and switches the
 * processor to the measure-differential state.
 */
namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    using AC_MiddleTierPublic;
    using System;

    internal class CalibrateDifferentialState : CalPhaseAndAmplitudeBase, ITMSProcessingState
    {
        private TMSCalibrationStateParameters stateParameterObject;
        private double phaseTarget;

        /// <summary>
        /// Singleton: Instance always returns this one object, so stateParameterObject and
        /// phaseTarget carry over between uses.
        /// </summary>
        private static readonly ITMSProcessingState state = new CalibrateDifferentialState();
        protected CalibrateDifferentialState() { }

        public static ITMSProcessingState Instance() { return state; }

        public ITMSProcessor TMSProcessor
        {
            get { return tmsProcessor; }
            // The value is cast to the concrete TMSProcessor, so any other ITMSProcessor
            // implementation throws InvalidCastException.
            set { tmsProcessor = (TMSProcessor)value; }
        }

        public int ConfigureSweep()
        {
            this.TMSProcessor.CurrentTmsSubSweepMeasurementParams = stateParameterObject.CurrentMeasurementParamObject;
            this.TMSProcessor.SendCurrentMeasurementTable();

            // PORT1 gives 180 + PhaseOffset, for example 190 for an offset of 10; PORT2 gives
            // -190. Any other port keeps the previous phaseTarget.
            if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == MTEnum.PortNumberEnum.PORT1)
            {
                phaseTarget = 180.0 + tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset;
            }
            else if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == MTEnum.PortNumberEnum.PORT2)
            {
                phaseTarget = -(180.0 + tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset);
            }

            this.CreatePhaseOffsetList(phaseTarget, this.tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints);
            this.SendPhaseOffsetListToDSP();
            this.ControlDSPUsePhaseOffsetList(true);

            // Power offsets start at 0 and stay unused by the DSP until EndOfSweep sends and
            // enables them.
            this.CreatePowerOffsetList(0, this.tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints, this.tmsProcessor.ChannelComponents.FrequencyList.Count);
            this.ControlDSPUsePowerOffsetList(false);

            return 0;
        }

        public int Sweep()
        {
            SweepControl();
            return 0;
        }

        public int Execute()
        {
            bool processData = true;
            int startTmsProcessingIndex = this.TMSProcessor.PostProcessingParameters.StartIndex;
            int stopTmsProcessingIndex = this.TMSProcessor.PostProcessingParameters.StopIndex;

            // In a power-swept frequency mode, only the current point is handled, and only when
            // the power sweep has ended.
            if (this.TMSProcessor.IsInPowerSweptFreq)
            {
                processData = false;
                startTmsProcessingIndex = TMSProcessor.PostProcessingParameters.PointIndex;
                stopTmsProcessingIndex = this.TMSProcessor.PostProcessingParameters.PointIndex;
                if (tmsProcessor.IsEndOfMFGCPowerSweep())
                {
                    processData = true;
                }
            }

            if (processData)
            {
                this.CalculatePhaseAndAmplitudeOffset(startTmsProcessingIndex, stopTmsProcessingIndex,
                    ((TMSPairMeasurmentParameters)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).DifferentialCalSweepParameter, phaseTarget);
            }
            return 0;
        }

        public int EndOfSweep()
        {
            // A non-null Next means another sub-sweep remains, so it is configured and swept
            // again.
            if (this.stateParameterObject.Next() != null)
            {
                this.ConfigureSweep();
                this.Sweep();
            }
            else
            {
                this.SendPhaseOffsetListToDSP();
                this.ControlDSPUsePhaseOffsetList(true);

                this.SendPowerOffsetListToDSP();
                this.ControlDSPUsePowerOffsetList(true);

                // With all sub-sweeps done, the final phase and power lists are active before the
                // processor moves on.
                this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetMeasureDifferentialState());
            }
            return 0;
        }


        public void Enter()
        {
            this.stateParameterObject = ((TMSPairMeasurmentParameters)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).DifferentialCalSweepParameter;
            this.stateParameterObject.first();
            // Allows the next single sweep; SweepControl clears the flag again once that sweep is
            // started.
            this.TriggerSingleSweepAllowed = true;
            this.ConfigureSweep();
            this.Sweep();
        }

        public void Exit()
        {
        }

        private int SweepControl()
        {
            // With no processor set, no sweep starts and the flag stays as it was.
            if (this.TMSProcessor != null)
            {
                this.TMSProcessor.StartSingleSweep();
                this.TriggerSingleSweepAllowed = false;
            }

            return 0;
        }

        public bool TriggerSingleSweepAllowed
        {
            get { return triggerSingleSweepAllowed; }
            set { triggerSingleSweepAllowed = value; }
        }
    }
}
