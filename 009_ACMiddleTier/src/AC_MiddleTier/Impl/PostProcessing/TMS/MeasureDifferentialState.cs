using System;
using RalleRa;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// One measurement state in the processing state machine: it loops through the differential
    /// sweep parameters, one sweep each, then hands over to the next state.
    /// </summary>
    class MeasureDifferentialState : CalPhaseAndAmplitudeBase, ITMSProcessingState
    {
        TMSMeasurementStateParameters stateParameterObject;
        double phaseTarget;

        protected MeasureDifferentialState () { }

        // return a singleton instance of the MeasureDifferentialState object
        private static readonly ITMSProcessingState state = new MeasureDifferentialState(); 
        // return singleton access to this state
        static public ITMSProcessingState Instance() { return state; }

        public ITMSProcessor TMSProcessor
        {
            get { return tmsProcessor; }
            // The cast throws if the value given is not a TMSProcessor.
            set { tmsProcessor = (TMSProcessor)value; }
        }

        // this function will find the right measurement parameter object to use
        public int ConfigureSweep()
        {
            // The measurement parameters must be set before the table is sent, because sending
            // uses the current parameters.
            TMSProcessor.CurrentTmsSubSweepMeasurementParams = stateParameterObject.CurrentMeasurementParamObject;
            TMSProcessor.SendCurrentMeasurementTable();

            // Send phase table here.
            if (this.TMSProcessor.ChannelComponents.TrueModeStimulus.TMSMode == TMSState.STIMULUS_SENSOR)
            {
                if (!this.TMSProcessor.ChannelComponents.TrueModeStimulus.PhaseSweepState)
                {
                    // Port 1 as reference gives a target of 180 degrees plus the offset, and port
                    // 2 gives the negative of that. For any other port the previous phaseTarget is
                    // used.
                    if (tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == PortNumberEnum.PORT_1)
                        phaseTarget = 180.0 + (double)tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset;
                    else if(tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == PortNumberEnum.PORT_2)
                        phaseTarget = -(180.0 + (double)tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset);
                     CreatePhaseOffsetList(phaseTarget, tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints);
                     SendPhaseOffsetListToDSP();
                     ControlDSPUsePhaseOffsetList(true);
                 }
                else
                {
                    // During a phase sweep the offset lists are turned off and the phase step is
                    // fixed at 180 degrees.
                    ControlDSPUsePhaseOffsetList(false);
                    ControlDSPUsePowerOffsetList(false);
                    this.TMSProcessor.ChannelComponents.TrueModeStimulus.LinearPhaseSweep.PhaseDelta = 180.0;
                }
                 
                 this.TMSProcessor.InTmsProcessing = TMSSweepState.MEAS_POWER_RATIOS;
            }
            return 0;
        }

        public int Sweep() 
        {
            SweepControl();
            return 0; 
        }   

        // This function will process data once the DSP is finished taking measurements.
        // It saves the raw sweep data into the TMS buffers.

        public int Execute()
        {
            try
            {
                IPostProcessingParam ppParam = this.TMSProcessor.PostProcessingParameters;

                int startIndex = ppParam.StartIndex;
                int stopIndex = ppParam.StopIndex;

                bool completeData = true;

                // During a power-swept frequency measurement, data is only saved once the whole
                // power sweep has finished, and then it is saved from index 0.
                if (this.TMSProcessor.IsInPowerSweptFreq)
                {
                    completeData = false;
                    if (tmsProcessor.IsEndOfMFGCPowerSweep())
                    {
                        completeData = true;
                        startIndex = 0;
                    }
                }

                if (completeData)
                {
                    if (this.TMSProcessor.IsInPowerSweptFreq)
                    {
                        this.TMSProcessor.SaveRawDataToTMSBuffersForMFGC(this.TMSProcessor.CurrentTmsSubSweepMeasurementParams, ppParam.PointIndex, startIndex,
                                                                         stopIndex,
                                                                         this.TMSProcessor.ChannelComponents);
                    }
                    else
                    {
                        this.TMSProcessor.SaveRawDataToTMSBuffers(this.TMSProcessor.CurrentTmsSubSweepMeasurementParams, startIndex, stopIndex, this.TMSProcessor.ChannelComponents);
                    }
                }
            }
            catch
            {
                // On failure, the processor is set back to idle before the exception is raised, so
                // it is not left mid-sequence.
                this.TMSProcessor.InTmsProcessing = TMSSweepState.IDLE;
                throw new System.Exception("Exception caught when MeasureDifferentialState process data");
            }


            return 0;
        }

        // This function will check if there is any more measurement parameter to process.
        // If there is, the next measurement parameter is received and the measurement process repeats.
        // Otherwise it will set the TMSProcessor state management singleton to the next state targeted
        // for the post processor. When all measurement lists are done it will also inform the post
        // processor that the data is ready.

        public int EndOfSweep()
        {
            // check and see if there is any more measurement parameters
            if (stateParameterObject.Next() != null)
            {
                //there is more measurement parameters, continue the execution loop by triggering new sweep
                ConfigureSweep();
                this.Sweep();
            }
            else
            {
                // mechanism is in place to add later states after we complete
                // the Relative/Differential/Other states
                ITMSProcessingState tempState = ((TrueModeStimulus)this.tmsProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject.NextProcessingState;

                //  are there more measurement lists
                if (((TrueModeStimulus)this.tmsProcessor.ChannelComponents.TrueModeStimulus).NextMeasListInfo() != null)
                {
                    // set the processing state to the next post process action
                    tmsProcessor.SetTMSProcessingState(tempState);
                }
                else         // we have done all the true mode stimulus post processing to do
                {
                    // but first reset the current measurement object to the start of the list
                    ((TrueModeStimulus)this.tmsProcessor.ChannelComponents.TrueModeStimulus).FirstMeasListInfo();
                    // set the processing state to the next post process action
                    tmsProcessor.SetTMSProcessingState(tempState);
                    // inform the processor that new display data is ready to be sent to the display
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.StartIndex = 0;
                    // Before the final Execute, the whole display range is marked ready, from
                    // index 0 to DisplayNumPoints - 1.
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.StopIndex = this.TMSProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints - 1;
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.TotalNumPoints = this.TMSProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints;

                    this.TMSProcessor.Execute();
                }
            }

            return 0;
        }

        public void Enter()
        {
            // The parameter list is reset to its start on every entry, so each visit to this state
            // begins with the first parameter set.
            stateParameterObject = ((TMSPairMeasurmentParameters)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).DifferentialMeasSweepParameter;
            stateParameterObject.first();
            TriggerSingleSweepAllowed = true;
            ConfigureSweep();
            this.Sweep();
        }
        public void Exit()
        { }

        // This function will trigger a start single sweep function and set a flag to indicate if the
        // DSP is still busy taking measurements.
        private int SweepControl()
        {
            if (this.TMSProcessor != null)
            {
                this.TMSProcessor.StartSingleSweep();
                // This flag is cleared once a sweep has been started and is only set again in
                // Enter.
                TriggerSingleSweepAllowed = false;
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
