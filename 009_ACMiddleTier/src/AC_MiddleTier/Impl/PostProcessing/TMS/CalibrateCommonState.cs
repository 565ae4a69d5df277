using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// This state measures match of all of the 14E standards in the FTA true mode calibration.
    /// External Dependencies
    /// functions must be bound: CalculateVectorErrorTerms
    /// </summary>
    internal class CalibrateCommonState : CalPhaseAndAmplitudeBase, ITMSProcessingState
    {
        #region Private Members

        // Pointer to the Parameters for this particular state
        private TMSCalibrationStateParameters stateParameterObject;

        /// <summary>
        /// Set in ConfigureSweep from the reference port. It keeps its previous value for ports
        /// other than ONE and TWO.
        /// </summary>
        private double phaseTarget;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        protected CalibrateCommonState()
        {
            return;
        }

        #endregion

        #region Private Static Members

        /// <summary>
        /// The static part of this construction assures that there will be only a single instance,
        /// when it is refereced
        /// </summary>
        private static readonly ITMSProcessingState state = new CalibrateCommonState();

        #endregion

        #region Public Methods

        public static ITMSProcessingState Instance()
        {
            return CalibrateCommonState.state;
        }

        public ITMSProcessor TMSProcessor
        {
            get { return this.tmsProcessor; }
            set { this.tmsProcessor = value; }
        }

        /// <summary>
        /// Sets the hardware to the sweep configuration
        /// </summary>
        public int ConfigureSweep()
        {
            // The DSP must be configured to use the Thru error terms to calculate
            // its phase and amplitude corrections.

            this.TMSProcessor.CurrentTmsSubSweepMeasurementParams = this.stateParameterObject.CurrentMeasurementParamObject;

            // The measurement table is sent before the offset lists, so the DSP uses the current
            // sub-sweep parameters.
            this.TMSProcessor.SendCurrentMeasurementTable();

            if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == MTEnum.PortNumberEnum.TWO)
            {
                // Port TWO uses the negated configured phase offset. For example, an offset of 30
                // gives a target of -30.
                this.phaseTarget = -this.tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset;
            }
            else if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == MTEnum.PortNumberEnum.ONE)
            {
                this.phaseTarget = this.tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset;
            }


            // Initialize the phase offset list to the calibrated phase target
            this.CreatePhaseOffsetList(this.phaseTarget, this.tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints);
            // The phase list is enabled right away at its initial value. The power list is zeroed
            // and kept disabled until every sub-sweep has finished in EndOfSweep.
            this.SendPhaseOffsetListToDSP();
            this.ControlDSPUsePhaseOffsetList(true);

            // Initialize the power offset list to zero
            this.CreatePowerOffsetList(0.0, this.tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints, this.tmsProcessor.ChannelComponents.FrequencyList.Count);
            this.ControlDSPUsePowerOffsetList(false);

            // Set last, so the processor only reports being in TMS once both lists are prepared.
            this.TMSProcessor.InTmsProcessing = MTEnum.TMSSweepState.inTms;

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Sets the VNA measurements ongoing after configuration
        /// </summary>
        public int Sweep()
        {
            this.SweepControl();

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// We want Execute to end the Sweep so we can do midstep data in this state 
        /// </summary>
        /// <returns></returns>
        public int Execute()
        {
            #region Process incoming data from ways of any error condition

            try
            {
                // we will compute on a whole table of VNA data, but we won't use the cal factors on the whole
                // table if we are caluclating the Source Cal factors for MFGC

                bool compute = true;

                // these indices refer to the HP frequency index
                int start = this.TMSProcessor.PostProcessingParameters.StartIndex;
                // These defaults cover the whole table. A power-swept frequency narrows them to
                // PointIndex below.
                int stop = this.TMSProcessor.PostProcessingParameters.StopIndex;


                // do not proceed until we have queried the VNA for more than one power
                // sweep point per frequency

                if (this.TMSProcessor.IsInPowerSweptFreq)
                {
                    compute = false;
                    // we know we are dealing with a power swept frequency 
                    // find out which power we are going to change the source cal factors on
                    start = this.TMSProcessor.PostProcessingParameters.PointIndex;
                    stop = this.TMSProcessor.PostProcessingParameters.PointIndex;


                    // On a power-swept frequency, calculation waits until the MFGC power sweep has
                    // reached its end.
                    if (tmsProcessor.IsEndOfMFGCPowerSweep())
                    {
                        compute = true;
                    }
                }

                // only compute the cal factors when we have a buffer of power sweep data or
                // when we are dealing with a non-power swept frequency

                if (compute)
                {
                    // Public-calculate phase and amplitude based on the
                    // type of well defined stimulus that was measured.
                    this.CalculatePhaseAndAmplitudeOffset(start, stop, ((TMSPairMeasurmentParameters)(this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject)).CommonCalSweepParameter, this.phaseTarget);
                }
            }
            catch
            {
                // shut the system down
                this.TMSProcessor.InTmsProcessing = MTEnum.TMSSweepState.notInTms;
                // Leaves TMS processing before throwing. The original exception is not carried
                // into the new one.
                throw new Exception("Exception caught when CalibrateCommonState process data");
            }

            #endregion

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Determine what to do after the sweep is over. Either go onto the next sweep or change
        /// some state parameter.
        /// </summary>
        public int EndOfSweep()
        {
            // Each non-null Next() runs one more sub-sweep. Only after the last one are both lists
            // sent, enabled, and the state handed over.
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
                //At this point we need to change the source cals now that we have new powers and phases
                this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetMeasureCommonState());
            }

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Perform the handshake in entering the state
        /// </summary>
        public void Enter()
        {
            // Reference Counted
            SystemControl.Instance.ChannelCollection[this.tmsProcessor.ChanNum].InternalSrcControl.IsBothSRCON = true;


            // Throws an invalid cast if the current parameter object is not a pair-measurement
            // object.
            this.stateParameterObject = ((TMSPairMeasurmentParameters)(this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject)).CommonCalSweepParameter;
            // Rewinds to the first sub-sweep, so a re-entry starts over instead of resuming.
            this.stateParameterObject.first();
            this.ConfigureSweep();
            this.Sweep();
        }

        /// <summary>
        /// Do Any work that needs to be done when leaving the state.
        /// </summary>
        public void Exit()
        {
            // Reference Counted
            SystemControl.Instance.ChannelCollection[this.tmsProcessor.ChanNum].InternalSrcControl.IsBothSRCON = false;
            
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Tell the system to do one sweep of the points specified.
        /// </summary>
        private int SweepControl()
        {
            // With no processor, no sweep starts and triggering stays as it was.
            if (this.TMSProcessor != null)
            {
                this.TMSProcessor.StartSingleSweep();
                // Further single-sweep triggers are blocked once this sweep has started.
                this.TriggerSingleSweepAllowed = false;
            }

            return ErrorCodes.AC_NO_ERROR;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Whether a single sweep may be triggered
        /// </summary>
        public bool TriggerSingleSweepAllowed
        {
            get { return this.triggerSingleSweepAllowed; }
            set { this.triggerSingleSweepAllowed = value; }
        }

        #endregion
    }
}
