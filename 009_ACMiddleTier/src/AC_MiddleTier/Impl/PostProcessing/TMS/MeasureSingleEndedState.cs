using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// Single-ended step of the true-mode stimulus sequence: sets up each sub sweep in turn, sweeps
    /// it, stores its raw data, then moves on to the next measurement's state.
    /// </summary>
    class MeasureSingleEndedState : CalPhaseAndAmplitudeBase, ITMSProcessingState
    {
        #region STATE_SUBCLASS
        // Subclass Responsibility: A subclass must provide an implementation to return a new instance of itself.
        // Discussion: A State class should be designed as a singleton.
        private static readonly ITMSProcessingState state = new MeasureSingleEndedState();

        /// <summary>
        /// Set in Enter from the processor's current measurement info; ConfigureSweep and
        /// EndOfSweep use it without a null check, so Enter must run first.
        /// </summary>
        TMSSingleEndedMeasurementParameters stateParameterObject = null;

        // Protected default constructor.  
        // Subclass Responsibility: An implementing state shall provide and protect its constructor if the StateContext uses
        // the GetType() method to identify the exact subclass.  If the state is created in it's parent object, 
        // the constructor should be made public so the parent could call it.
        protected MeasureSingleEndedState() { }

        // Static get method to return a singleton of MeasureSingleEndedState
        // Discussion: Do not provide a public constructor to a State class.  Use singleton instead.        
        public static ITMSProcessingState Instance()
        {
            return state;
        }
        #endregion
        public ITMSProcessor TMSProcessor
        {
            get
            {
                return tmsProcessor;
            }
            set
            {
                // The value is cast to the concrete TMSProcessor, so a different ITMSProcessor
                // implementation throws InvalidCastException here.
                tmsProcessor = (TMSProcessor)value;
            }
        }

        public int ConfigureSweep()
        {
            // The processor must hold the current sub-sweep parameters before the measurement
            // table is sent, since the table is built from them.
            TMSProcessor.CurrentTmsSubSweepMeasurementParams = stateParameterObject.CurrentMeasurementParamObject;
            TMSProcessor.SendCurrentMeasurementTable();

            return 0;
        }

        public int Sweep()
        {
            SweepControl();

            return 0;
        }

        public int Execute()
        {
            try
            {
                IPostProcessingParam postProcParam = TMSProcessor.PostProcessingParameters;
                int start = postProcParam.StartIndex;
                int stop = postProcParam.StopIndex;

                bool readyToSaveData = true;
                // In power-swept frequency mode, data is saved only once the MFGC power sweep
                // ends, and then from index 0 instead of the post-processing start index.
                if (TMSProcessor.IsInPowerSweptFreq)
                {
                    readyToSaveData = false;
                    if (tmsProcessor.IsEndOfMFGCPowerSweep())
                    {
                        readyToSaveData = true;
                        start = 0;
                    }
                }

                if (readyToSaveData)
                {
                    if (TMSProcessor.IsInPowerSweptFreq)
                        TMSProcessor.SaveRawDataToTMSBuffersForMFGC(TMSProcessor.CurrentTmsSubSweepMeasurementParams,
                                                                postProcParam.PointIndex,
                                                                start,
                                                                stop,
                                                                TMSProcessor.ChannelComponents);
                    else
                        TMSProcessor.SaveRawDataToTMSBuffers(TMSProcessor.CurrentTmsSubSweepMeasurementParams,
                                                                start,
                                                                stop,
                                                                TMSProcessor.ChannelComponents);
                }
            }
            catch
            {
                // Any failure leaves TMS processing before rethrowing, so the channel is not stuck
                // in the sequence; the original exception is not kept.
                TMSProcessor.InTmsProcessing = MTEnum.TMSSweepState.NotInTMSProcessing;
                throw new Exception("Exception caught when MeasureDifferentialState process data");
            }
            return 0;
        }

        public int EndOfSweep()
        {
            // Next moves to the following sub sweep; null means every sub sweep of this
            // measurement is done.
            if (stateParameterObject.Next() != null)
            {
                // go to next sub sweep
                ConfigureSweep();
                this.Sweep();
            }
            else // go to next measurement
            {
                // The next state is read before NextMeasListInfo, which can move the current
                // measurement info.
                ITMSProcessingState nextState = ((TrueModeStimulus)tmsProcessor.ChannelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject.NextProcessingState;
                if (((TrueModeStimulus)tmsProcessor.ChannelComponents.TrueModeStimulus).NextMeasListInfo() != null)
                {
                    tmsProcessor.SetTMSProcessingState(nextState);
                }
                else // exit TMS to normal mode
                {
                    tmsProcessor.SetTMSProcessingState(nextState);

                    // When leaving TMS, the point range is reset to the whole display, for example
                    // 201 display points give start 0, stop 200 and total 201, before the normal
                    // processing runs.
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.StartIndex = 0;
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.StopIndex = this.TMSProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints - 1;
                    this.TMSProcessor.ChannelComponents.PostProcessingParam.TotalNumPoints = this.TMSProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints;

                    this.TMSProcessor.Execute();
                }
            }

            return 0;
        }

        public void Enter()
        {
            stateParameterObject =
                ((TMSSingleEndedMeasurementParameter)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).SingleEndedMeasSweepParameter;                      
            
            // With no sub sweeps the state finishes at once through EndOfSweep and does not touch
            // the sources or DSP offset lists.
            if (stateParameterObject.CurrentMeasurementParamObject == null)
            {
                // if there are not measurement parameters for this TMS measurement, then we execute the EndOfSweep.
                EndOfSweep();
                return;
            }
            // single ended measurement: both sources are not on together
            SystemControl.Instance.ChannelCollection[tmsProcessor.ChanNum].InternalSrcControl.IsBothSRCON = false;                
                
            // Phase and power offset lists are turned off for single-ended drive.
            ControlDSPUsePhaseOffsetList(false);
            ControlDSPUsePowerOffsetList(false);
            
            stateParameterObject.first();

            // Must be set before the first sweep; SweepControl clears it after each trigger, so
            // each sub sweep starts only one single sweep.
            this.TriggerSingleSweepAllowed = true;
            
            ConfigureSweep();
            this.Sweep();
        }

        public void Exit()
        {
            // Do Nothing...
        }

        int SweepControl()
        {
            // With no processor nothing is triggered and the single-trigger permission stays as it
            // was.
            if (this.TMSProcessor != null)
            {
                this.TMSProcessor.StartSingleSweep();
                this.TriggerSingleSweepAllowed = false;
            }

            return 0;
        }

        // While in this state, SweepControl will allow only one single trigger.
        public bool TriggerSingleSweepAllowed
        {
            get
            {
                return triggerSingleSweepAllowed;
            }
            set
            {
                triggerSingleSweepAllowed = value;
            }
        }
    }
}
