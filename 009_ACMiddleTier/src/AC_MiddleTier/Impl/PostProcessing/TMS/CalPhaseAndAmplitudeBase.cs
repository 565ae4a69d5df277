using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// This class contains functions that are used by the Calibrate Phase to Zero, Calibrate Relative Phase, and Calibrate Power States
    /// Note that this actually performs calculations based off of the 14E and other calibration posted mixed mode data and is separate
    /// from the Calibrate Mixed Mode State.
    /// External Dependencies
    /// Functions must be bound: ConfigureFrequencySweep, CreatePowerOffset.
    /// </summary>
    internal class CalPhaseAndAmplitudeBase
    {
        #region Private Pointers

        // Pointer to the processor owning this TmsProcessingState
        protected ITMSProcessor tmsProcessor;

        /// <summary>
        /// Looked up on every access from the current channel number, so it follows ChanNum
        /// changes.
        /// </summary>
        private IIActionClass TrActionObj
        {
            get { return ActionsCollection.Instance.ChannelActionsList[(int)tmsProcessor.ChanNum].TrActionObj; }
        }

      private ITrueModeStimulus TrueModeStimulusObj
        { get {return SystemControl.Instance.ChannelCollection[tmsProcessor.ChanNum].TransmisionReflection.TrueModeStimulus; } }

        private ITransmissionReflection TrAppl
        {
            get { return SystemControl.Instance.ChannelCollection[tmsProcessor.ChanNum].TransmisionReflection; }
        }

        #endregion
        #region Bools and Flags
        #region Measured STATES FLAGS
            protected bool triggerSingleSweepAllowed = true;

        #endregion
        #endregion
        #region CONSTRUCTOR, DECONSTRUCTOR

            /// <summary>
            /// Only derived states construct this class.
            /// </summary>
            protected CalPhaseAndAmplitudeBase()
            {
               }

        #endregion


        /// <summary>
        /// Set up the frequency sweep for the Phase to Zero, Calibrate Relative Phase, and Calibrate Power States.
        /// </summary>
        /// <param name="phase"></param>
        /// <returns></returns>
        protected virtual int ConfigureFrequencySweep(double phase)
        {
            return ErrorCodes.AC_NO_ERROR;
        }


        /// <summary>
        /// Determines the frequency index point to start calculating
        /// phase and atmplitude  correction for
        /// </summary>
        protected int StartIndex
        {
            get
            {
                // In MixedFrequencySoftCal, start and stop both resolve to PointIndex, which
                // limits the calculation to a single point.
                if (this.tmsProcessor.ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.MixedFrequencySoftCal)
                {
                    return this.tmsProcessor.PostProcessingParameters.PointIndex;
                }
                else
                {
                    return this.tmsProcessor.PostProcessingParameters.StartIndex;
                }
            }
        }

        /// <summary>
        /// Determines the frequency index point to stop calculating
        /// phase and atmplitude  correction for
        /// </summary>
        protected int StopIndex
        {
            get
            {
                if (this.tmsProcessor.ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.MixedFrequencySoftCal)
                {
                    return this.tmsProcessor.PostProcessingParameters.PointIndex;
                }
                else
                {
                    return this.tmsProcessor.PostProcessingParameters.StopIndex;
                }
            }
        }
       
        /// <summary>
        /// We need to determine if we are calibratng the old style Mixed Mode way (where we just use 1 S11 measurement for all points)
        /// or if we are using MFMUC style where we use 1 point of the S11 measurement.
        /// 
        /// So if we are using the old way, simply use the same index for getting the value of the S-Param data.
        /// If we are using MFGC, use zero because we really only measure 1 value for the spdx_data and spdy_data.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="freqIndex"></param>
        /// <returns></returns>
        private FloatComplex GetAppropriatePointValueForMixedMode(MTEnum.SparamTableEnum key, int freqIndex)
        {
            FloatComplex returnValue;

            IIApplicationAccessPoint iface = this.tmsProcessor.ChannelComponents;

            MTEnum.SweepTypeEnum sweepType = iface.ApplicationConfiguration.ActiveSweepType;
            // Only MFGC sweeps with a non-negative index read the per-frequency MFGC buffer, and
            // they take element 0 of it. Every other case indexes the S-parameter buffer directly
            // by freqIndex.
            if (sweepType == MTEnum.SweepTypeEnum.MixedFrequencySoftCal && freqIndex >= 0)
            {
                returnValue = iface.MFGCSweepBuffer[HelperClass.ConvertSParamTableToSparamSXPWithSwitchedTerms(key, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)][freqIndex].DataBuffer[0];
            }
            else
            {
                returnValue = iface.SparamData[key].DataBuffer[freqIndex];
            }
            return returnValue;
        }


        /// <summary>
        /// Calculated the phase and amplitude correction by backing out the switch correction term and computes
        /// the forward phase and magnitude of the SDDY measurement.
        /// </summary>
        /// <param name="iStartIndex">index indicates the image frequency</param>
        /// <param name="iStopIndex"></param>
        /// <param name="calParameters"></param>
        /// <returns></returns>
        protected virtual int CalculatePhaseAndAmplitudeOffset(int iStartIndex, int iStopIndex, TMSCalibrationStateParameters calParameters, double phaseTargetDegrees)
        {
            // Always returns AC_NO_ERROR. A failure at one point only zeroes that point and posts
            // a status message, and the loop then continues with the next index.
            IChannel channelInfo = SystemControl.Instance.ChannelCollection[this.tmsProcessor.ChanNum];

            double frequency = 0.0;
            float deliveredPhase = 0.0f;
            float deliveredAmplitude = 0.0f;

            // The range is inclusive at both ends. The phase list is indexed by display point, but
            // the power list is indexed by the mapped hardware index, so both lists must be sized
            // for their own index.
            for (int curFreqIndex = iStartIndex; curFreqIndex <= iStopIndex; curFreqIndex++)
            {
                try
                {
                    #region Retrieve Individual Error Terms
                    // Retrieve the individual error terms according to which os the current stimulated OFA ports the
                    // transmission calibration status is being evaluated on.
                    frequency = TrueModeStimulusUtilities.GetFrequencyForIndex(curFreqIndex, this.tmsProcessor.ChanNum);

                    // Find what hard version index corresponds to our frequency
                    int hardwareIndex = this.TrActionObj.ChannelComponents.FrequencyIndexes[curFreqIndex];

                    // Determine whether the factory RF cal is not being applied and whether external test port switches
                    // are not enabled.
                    bool isFactoryRFCalNotBeingApplied = GetFactoryRFCalStatus(this.tmsProcessor.ChannelComponents.TrCalibrator.IsRFFactoryCalBeingApplied,
                                                            SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                    // Determine whether getting a transmission calibration is being applied.
                    if (TrAppl.RFCalibrator.CalStatus || isFactoryRFCalNotBeingApplied)
                    {
                        // Every error term is fetched for the same hardware index and frequency as
                        // the measured point.
                        FloatComplex epxs = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.EPXS, hardwareIndex, frequency);
                        FloatComplex epys = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.EPYS, hardwareIndex, frequency);
                        FloatComplex edx = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.EDX, hardwareIndex, frequency);
                        FloatComplex edy = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.EDY, hardwareIndex, frequency);
                        FloatComplex etxx = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.ETXX, hardwareIndex, frequency);
                        FloatComplex etyx = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.ETYX, hardwareIndex, frequency);
                        FloatComplex etyy = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.ETYY, hardwareIndex, frequency);
                        FloatComplex epyl = TrueModeStimulusUtilities.GetActiveRfCalErrorTerm(this.tmsProcessor.ChanNum, calParameters.SweepErrorTerms.EPYL, hardwareIndex, frequency);
                        FloatComplex etrans = TrueModeStimulusUtilities.GetPrimeRfCalErrorTerm(etyx, etyy, edy, epyl, epys);
                        #endregion

                        #region Retrieve Raw Stimulus And Delivered Data
                        // Retrieve the raw forward reflection S-parameter data.
                        FloatComplex oFrwStmlus = GetAppropriatePointValueForMixedMode(calParameters.ForwardReflection, curFreqIndex);

                        // Retrieve the raw forward measurement S-parameter data.
                        FloatComplex oFrwDlvrd = GetAppropriatePointValueForMixedMode(calParameters.ForwardMeasurement, curFreqIndex);

                        // Retrieve the previously measured SDDY switch correction term if it was measured.
                        FloatComplex swCorrectionTerm = GetAppropriatePointValueForMixedMode(calParameters.SwitchCorrectionTerm, curFreqIndex);

                        // Calculate the calibrated delivered phase and amplitude based upon the DSP reported raw
                        // S-parameter values and the system error terms.
                        TrueModeStimulusUtilities.CalculateDeliveredPhaseAndAmplitude(
                                                oFrwStmlus, oFrwDlvrd, swCorrectionTerm,
                                                epxs, epys, edx, edy, etxx, etrans, etyy,
                                                ref deliveredPhase, ref deliveredAmplitude);
                        #endregion

                        this.tmsProcessor.PhaseOffsetList[curFreqIndex] =
                            phaseTargetDegrees + (phaseTargetDegrees + deliveredPhase);

                        this.tmsProcessor.PowerOffsetList[hardwareIndex] =
                             this.GetCalibratedPowerOffset(deliveredAmplitude, this.tmsProcessor.ChannelComponents.TrueModeStimulus.SystemRefPortNum,
                             this.TrueModeStimulusObj.PowerOffset);
                    }
                    else
                    {
                        this.tmsProcessor.PhaseOffsetList[curFreqIndex] = phaseTargetDegrees;
                        this.tmsProcessor.PowerOffsetList[hardwareIndex] = 0.0;
                    }
                }
                catch
                {
                    int hardwareIndex = this.TrActionObj.ChannelComponents.FrequencyIndexes[curFreqIndex];
                    // Both entries for the failing point are zeroed, so a failed point is neither
                    // corrected nor left holding stale data.
                    this.tmsProcessor.PhaseOffsetList[curFreqIndex] = 0.0;
                    this.tmsProcessor.PowerOffsetList[hardwareIndex] = 0.0;
                    SystemControl.Instance.InformClientOfDisplayMessage("Exception caught in CalculatePhaseAndAmplitudeOffset.", MTEnum.DisplayInfoType.ToolStripStatus);
                }
            }
            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Compute the calculated power offset needed as this offset has to be split between the source attenuator and power cal factors.
        /// </summary>
        /// <param name="prevalCorrectionTerm"> Stimulus-Resopnse/Thru Response</param>
        /// <param name="portNum"> System Reference Port Number</param>
        /// <returns>Power Offset</returns>
        private double GetCalibratedPowerOffset(float deltaPowerOffset, MTEnum.PortNumberEnum portNum, float userPowerOffset)
        {
            // Port ONE returns -(delta + user), and other ports return delta - user. For example,
            // delta 1.5 and user 0.5 give -2.0 on port ONE and 1.0 otherwise.
            float powerOffset = 0;
            
            if (portNum == MTEnum.PortNumberEnum.ONE)
            {
                powerOffset = deltaPowerOffset + userPowerOffset;
                powerOffset *= -1;
            }
            else
            {
                powerOffset = deltaPowerOffset - userPowerOffset;
            }

            return powerOffset;
        }

        private bool GetFactoryRFCalStatus(bool isRFFactoryCalBeingApplied, bool isExternalPortsTestSetOn)
        {
            // Returns the factory-cal flag as passed, except that it is forced to false whenever
            // the external ports test set is on.
            bool isFactoryRFCalNotBeingApplied = isRFFactoryCalBeingApplied;

            if (isExternalPortsTestSetOn)
            {
                isFactoryRFCalNotBeingApplied = false;
            }

            return isFactoryRFCalNotBeingApplied;
        }

        /// <summary>
        /// Send the Phase offset List to the DSP
        /// </summary>
        protected virtual int SendPhaseOffsetListToDSP()
        {
            TrueModeStimulusUtilities.SendPhaseOffsetDataToDsp(this.tmsProcessor.PhaseOffsetList, (int)this.tmsProcessor.ChanNum);
            MtELWrapper.WriteToDebugWindowSpecial("TMS Processor phase offset list Sent.");

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Send the request to the DSP to use the Phase offset List
        /// </summary>
        protected virtual int ControlDSPUsePhaseOffsetList(bool newState)
        {
            MTEnum.TMSState currTMSMode = this.TrueModeStimulusObj.TMSMode;
            // The requested state is stored first, so PhaseOffsetListState reflects the request
            // even when the DSP is not told. Enabling while TMS is disabled is not sent, but
            // disabling is always sent.
            this.tmsProcessor.PhaseOffsetListState = newState;
            if ((currTMSMode == MTEnum.TMSState.disabled) && (newState == true))
            {
                return ErrorCodes.AC_NO_ERROR;
            }

            TrueModeStimulusUtilities.SetPhaseOffsetListUseState(this.tmsProcessor.PhaseOffsetListState);
                MtELWrapper.WriteToDebugWindowSpecial("TMS Processor use phase offset list state Sent.");

                return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Send the Power offset List to the DSP
        /// </summary>
        protected virtual int SendPowerOffsetListToDSP()
        {
            TrueModeStimulusUtilities.SendPowerOffsetDataToDsp(this.tmsProcessor.PowerOffsetList, (int)this.tmsProcessor.ChanNum);
            MtELWrapper.WriteToDebugWindowSpecial("TMS Processor power offset list Sent.");

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Send the request to the DSP to use the Power offset List
        /// </summary>
        protected virtual int ControlDSPUsePowerOffsetList(bool newState)
        {
            MTEnum.TMSState currTMSMode = this.TrueModeStimulusObj.TMSMode;
            // Same rule as the phase list: the state is stored first, and an enable is not sent to
            // the DSP while TMS is disabled.
            this.tmsProcessor.PowerOffsetListState = newState;
            if ((currTMSMode == MTEnum.TMSState.disabled) && (newState == true))
            {
                return ErrorCodes.AC_NO_ERROR;
            }

            TrueModeStimulusUtilities.SetPowerOffsetListUseState(this.tmsProcessor.PowerOffsetListState,this.tmsProcessor.ChanNum);
            MtELWrapper.WriteToDebugWindowSpecial("TMS Processor use power offset list state  Sent.");

            return ErrorCodes.AC_NO_ERROR;
        }

        /// <summary>
        /// Replaces the processor's list with numPoints copies of absolutePhase, so every point
        /// starts at the same offset.
        /// </summary>
        public void CreatePhaseOffsetList(double absolutePhase, int numPoints)
        {
            this.tmsProcessor.PhaseOffsetList = new List<double>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                this.tmsProcessor.PhaseOffsetList.Add(absolutePhase);
            }
        }

        public void CreatePowerOffsetList(double absolutePower, int numPoints, int numPoints4PowerOffset)
        {
            // Zero falls back to numPoints, so for example a count of 0 with 201 points gives 201
            // entries.
            if (numPoints4PowerOffset ==0)
            {
                // we don't know what size to fill the list to so fall back to the number of points
                numPoints4PowerOffset = numPoints;
            }

            // The capacity is only a hint. The list holds numPoints4PowerOffset entries, because
            // it is indexed by hardware index rather than by display point.
            this.tmsProcessor.PowerOffsetList = new List<double>(numPoints);
            for (int i = 0; i < numPoints4PowerOffset; i++)
            {
                this.tmsProcessor.PowerOffsetList.Add(absolutePower);
            }
        }

    }
}
