namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
	using System;
	using AC_MiddleTierPublic;
	using static AC_MiddleTierPublic.MTEnum;
	using AC_MiddleTierPublic.VNAException;
    using AC_MiddleTierPublic.Utilities;

	/// <summary>
	/// This state is used for the case where we have 3 meas in TMS.
	/// The first measurement is when both exciters are on, to get the 
	/// common mode impedance.
	/// </summary>
	/// <remarks>
	/// In 3 sweep TMS cal there is only two state used for this measurement.
	///	+ MeasureCommonState.
	///	+ "MeasureDifferentialState".
	/// </remarks>
	internal class MeasureCommonState : CalPhaseAndAmplitudeBase, ITMSProcessingState
	{
		/// <summary>
		/// There is one shared instance, so state fields such as stateParameterObject are
		/// overwritten each time Enter runs.
		/// </summary>
		private static readonly ITMSProcessingState state = new MeasureCommonState();

		private TMSMeasurementStateParameters stateParameterObject;
        private double phaseTarget;

		/// <summary>
        /// Constructor.
		/// </summary>
		protected MeasureCommonState()
		{
			//construct base class
		}

		/// <summary>
		/// Gets the unique instance of this state.
		/// </summary>
        /// <returns>ITMSProcessingState.</returns>
		public static ITMSProcessingState Instance()
		{
			return state;
		}

		#region Interface functions from ITMSProcessingState
		/// <summary>
		/// Gets or sets the TMS processor.
		/// </summary>
		public ITMSProcessor TMSProcessor
		{
			get { return this.tmsProcessor; }
			set { this.tmsProcessor = value; }
		}
		
		/// <summary>
		/// Configures the system/UUT before performing the sweep.
		/// </summary>
		/// <returns>0 if successful.</returns>
		public int ConfigureSweep()
		{
			this.TMSProcessor.CurrentTmsSubSweepMeasurementParams = this.stateParameterObject.CurrentMeasurementParamObject;//current sweep parameters
			this.TMSProcessor.SendCurrentMeasurementTable();//send to DSP

            // Outside 3-sweep mode this step only sends the measurement table.
            if (this.TMSProcessor.ChannelComponents.TrueModeStimulus.TMSMode == TMSState.Norm3Sweeps)
            {
                if (this.TMSProcessor.ChannelComponents.TrueModeStimulus.PhaseSweepState == false)
                {
                    // The offset is applied with its own sign when port one is the reference, and
                    // with the opposite sign when port two is the reference. With any other
                    // reference port, the previous phaseTarget is reused.
                    if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == PortNumberEnum.PortOne)
                    {
                        this.phaseTarget = 0.0 + this.tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset;
                    }
                    else if (this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum == PortNumberEnum.PortTwo)
                    {
                        this.phaseTarget = -(0.0 + this.tmsProcessor.ChannelComponents.ApplicationConfiguration.PhaseOffset);
                    }

                    // One offset entry is made for each displayed point. The list is sent to the
                    // DSP before it is enabled.
                    this.CreatePhaseOffsetList(this.phaseTarget, this.tmsProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints);

                    this.SendPhaseOffsetListToDSP();
                    this.ControlDSPUsePhaseOffsetList(true);
                }
                else
                {
                    // turn off these flags before starting common/diff sweeps
                    this.ControlDSPUsePhaseOffsetList(false);
                    this.ControlDSPUsePowerOffsetList(false);

                    // zero out the channels phase delta since we measured pouts already and know power flat case
                    this.TMSProcessor.ChannelComponents.TrueModeStimulus.LinearPhaseSweep.PhaseDelta = 0.0;
                }

                this.TMSProcessor.InTmsProcessing = TMSSweepState.IsTMSSweeping;
            }
			return 0;
		}

		/// <summary>
		/// Triggers the software sweep command.
		/// </summary>
		/// <returns>0 if succeeded.</returns>
		public int Sweep()
		{
			//trigger the sweep
			this.SweepControl();
			return 0;
		}

		/// <summary>
		/// Handles the EOP message.
		/// Process data for this subsweep measurement.
		/// </summary>
		/// <returns>0 if succeeded.</returns>
		public int Execute()
		{
			try
			{
                bool proceed = true;
                
                IPostProcessingParam postProcParamObj = this.TMSProcessor.PostProcessingParameters;
                int startIndexStartValue = postProcParamObj.StartIndex;
                int startIndex = startIndexStartValue;
                int stopIndex = postProcParamObj.StopIndex;

                // In power-swept mode, raw data is saved only at the end of the power sweep,
                // starting from index 0.
                if (this.TMSProcessor.IsInPowerSweptFreq)
                {
                    // in power swept case, every sweep will be stored on a different buffer...
					// this case must use separate special method in tmsprocessor
                    proceed = false;

		    if (this.tmsProcessor.IsEndOfMFGCPowerSweep() == true) 
                    {
                        // restore these fields' values for log/lin sweep end
                        proceed = true;
                        startIndex = 0;
                    }
                }

                if (proceed == true)
				{
                    if (this.TMSProcessor.IsInPowerSweptFreq)
					{
                        this.TMSProcessor.SaveRawDataToTMSBuffersForMFGC(this.TMSProcessor.CurrentTmsSubSweepMeasurementParams, postProcParamObj.PointIndex, startIndex, stopIndex, this.TMSProcessor.ChannelComponents);
					}
					else
					{
                        this.TMSProcessor.SaveRawDataToTMSBuffers(this.TMSProcessor.CurrentTmsSubSweepMeasurementParams, startIndex, stopIndex, this.TMSProcessor.ChannelComponents);
					}
				}
			}
			catch
			{
				// The processing flag is reset before the error is rethrown. The original
				// exception is discarded.
				this.TMSProcessor.InTmsProcessing = TMSSweepState.NotInTMSSweeping;
				throw new Exception("Exception caught when MeasureCommonState process data");
			}

			return 0;
		}

		/// <summary>
		/// Handles the EndOfSweep message.
		/// Resets if we were in a garbage state.
		/// </summary>
		/// <returns>0 if succeeded.</returns>
		public int EndOfSweep()
		{
			// Next advances to the next sub-sweep. While sub-sweeps remain, each end of sweep
			// reconfigures and then triggers the next one.
			if (this.stateParameterObject.Next() != null)
			{
				this.ConfigureSweep();
				this.Sweep();
			}
			else
			{
                // In 3-sweep mode a differential measurement comes next. In any other mode the
                // flow goes straight to differential calibration.
                if(this.TMSProcessor.ChannelComponents.TrueModeStimulus.TMSMode == TMSState.Norm3Sweeps)
                {
				    // we have sweeped all the points in the list.
				    this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetMeasureDifferentialState());
                }
                else
                {
                    this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetCalibrateDifferentialState());   
                }
			}

			return 0;
		}
		#endregion

		#region ITMSProcessingState Members
		/// <summary>
		/// Method to init stuff when entering the state.
		/// </summary>
		public void Enter()
		{
			// Both sources are switched on because the common-mode measurement drives both
			// exciters.
			SystemControl.Instance.ChannelCollection[this.tmsProcessor.ChanNum].InternalSrcControl.IsBothSRCON = true;
			this.stateParameterObject = ((TMSPairMeasurmentParameters)this.TMSProcessor.CurrentTMSMeasurentParameterInfoObject).CommonMeasSweepParameter;
			// The parameter cursor is reset to the first sub-sweep before the first configure.
			this.stateParameterObject.first();
			this.TriggerSingleSweepAllowed = true;
			this.ConfigureSweep();
			this.Sweep();
		}

		/// <summary>
		/// Method to do stuff when changing to a different state.
		/// </summary>
		public void Exit()
		{
		}
		
		/// <summary>
		/// Triggers sweep.
		/// </summary>
		/// <returns>0 if succeed.</returns>
		private int SweepControl()
		{
			if (this.TMSProcessor != null)
			{
				this.TMSProcessor.StartSingleSweep();
				// The flag is cleared only when a processor exists to start the sweep.
				this.TriggerSingleSweepAllowed = false;
			}

			return 0;
		}

        /// <summary>
        /// Gets or sets a value indicating whether [trigger single sweep allowed].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [trigger single sweep allowed]; otherwise, <c>false</c>.
        /// </value>
        public bool TriggerSingleSweepAllowed
        {
            get 
            {
                return this.triggerSingleSweepAllowed;
            }

            set
            {
                this.triggerSingleSweepAllowed = value;
            }
        }
		#endregion
	}
}
