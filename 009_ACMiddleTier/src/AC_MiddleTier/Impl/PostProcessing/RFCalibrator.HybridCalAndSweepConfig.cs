using System;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Implementation to provide controls relating to the PNA factory
    /// calibration states and actions
    /// </summary>
    internal partial class RFCalibrator : PostProcessingControlBase, IRFCalibrator
    {

        #region Public Properties

        #region For HybridCalInterface

        /// <summary>
        /// Puts the channel back on the start, stop and point count recorded from the last hybrid
        /// cal input. It commits only when something actually changed, so an unchanged channel is
        /// not forced through a commit.
        /// </summary>
        internal void NeedToSetupForHybridCal()
        {
            Double storedFreqStart = ((Calibration.HybridCal)hybridCal).LastHybridInputStartFreq;
            Double storedFreqStop = ((Calibration.HybridCal)hybridCal).LastHybridInputStopFreq;
            Int32 storedNumPt = ((Calibration.HybridCal)hybridCal).LastHybridInputNumPoints;
            Boolean needCommit = false;


            Double currStartFreq = 0;
            Double currStopFreq = 0;
            //Get appropriate values for VNA frequencies
            GetAppropriateStartStopFreq(ref currStartFreq, ref currStopFreq);

            // Exact floating-point comparison: any difference at all, however small, triggers a
            // reconfigure.
            if (currStartFreq != storedFreqStart || currStopFreq != storedFreqStop)
            {
                ChannelComponents.LinearFrequencySweep.Frequency.ConfigureStartStopFreq(storedFreqStart, storedFreqStop);
                needCommit = true;
            }

            Int32 currNumPt = GetAppropriateNumPoints();
            if (currNumPt != storedNumPt)
            {
                ChannelComponents.LinearFrequencySweep.Frequency.NumPoints = ((Calibration.HybridCal)hybridCal).LastHybridInputNumPoints;
                needCommit = true;
            }

            if (needCommit)
            {
                // Start/stop and point count changes are batched, so at most one commit is issued.
                ChannelComponents.ForceCommit(ChanNum);
            }
        }

        /// <summary>
        /// The display setup is saved before the sweep is altered, so completion can restore it.
        /// Only CAT changes the two-port subset. The other hybrid methods only record method, type
        /// and ports.
        /// </summary>
        internal void SetUpForHybridCal(CalMethod method, CalType calType, CalPort portSelection, HybridCalMethod hM)
        {
            
            try
            {
                // This save must happen before NeedToSetupForHybridCal changes frequencies or
                // points.
                CommonRFAccess.SaveDisplaySetup();
                NeedToSetupForHybridCal();

                CalMethod = method;
                CalType = calType;
                PortSelection = portSelection;
                switch (hM)
                {
                    case HybridCalMethod.CAT:
                        // RePurpose Calibration A and B
                        TransmissionPort txPair = HelperFunctions.ConvertsCalPortToTransmissionPort(portSelection);
                        // CAT reuses Cal A as a response cal on the selected pair and disables Cal
                        // B.
                        TwoPortCalSubSet.SetCalAPort(txPair);
                        // Set Cal A to Response
                        TwoPortCalSubSet[CalNum.CalA].CalType = TwoPortCalType.Response;
                        TwoPortCalSubSet.SetCalBIsUsed(false);
                        break;
                    case HybridCalMethod.CST:
                        break;
                    case HybridCalMethod.EAT1:
                        break;
                    case HybridCalMethod.EAT2:
                        break;
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetupForHybridCal.", e);
                // Rethrowing with "throw e" resets the stack trace to this method.
                throw e;
            }

        }

        private void ProcessHybridCalCalComplete()
        {
            try
            {
                // Stays true for the whole method and is reset only in the finally block, so it is
                // cleared on both success and failure.
                inProcessingCalComplete = true; //Flag to show that we are re running the measurements as we did instrument preset.
                CalExist = true;
                // Temporary coefficients are cleared before any later setup recovery can
                // normalize, so no measurement is silently undone by stale coefficients.
                CommonRFAccess.ClearTempCoeff(); // **** This needs to be done here because RecoverSetup below may do normalizations
                                                    // **** This may cause some of the measurements to be undone and we will not know it
                                                    // **** Note that we don't want to cause the measurements to somehow be reset here without us knowing it.
                if (!isSimulatedCal)
                {
                    // Isolation is treated as measured only when at least one isolation bit is on
                    // for the first transmission entry. Otherwise both isolation flags are turned
                    // off, so a cal with no isolation data never applies isolation terms.
                    if (transMeasurementCompleteBitField[0].AnyOn(CalTransMeasurementBitField.Flag.AllIsol))
                    {
                        IsolationMeasured = true;
                        IncludeIsolation = true;
                    }
                    else
                    {
                        IsolationMeasured = false;
                        IncludeIsolation = false;
                    }
                    
                    InternalActiveCal.SetupCalKit(BaseCal);
                    BaseCal.PerformHybridCal();

                }

                // A new parameter access object is created only when none exists, so an existing
                // cal object is kept.
                if (ExistingCal == null)
                {
                    ExistingCal = new CommonRFCalParamAccess(ChannelComponents);
                }

                if (inHybridCal)
                {
                    // Cleared before the remeasurement actions below, so those measurements are
                    // not skipped as if a hybrid cal were still running.
                    inHybridCal = false; //clearing the in hybridCal state (Intentionally done before re-measurements to make sure measurements are performed)
                    ((Calibration.HybridCal)HybridCal).CanMeasureThru = false;
                }
                
                InRFCalState = false;
                CalActionNeeded.SetOn(CalActionBitField.ActionFlag.RemeasureTRLStds | CalActionBitField.ActionFlag.RunRfCalOnce);
                CheckNeededAction();
            }
            catch (Exception e)
            {
                // On failure the hybrid cal state is still cleared, so the channel is not left
                // stuck in hybrid cal. The exception is logged and rethrown, so callers do not
                // continue as if processing succeeded.
                if (inHybridCal)
                {
                    inHybridCal = false; //clearing the in hybridCal state
                    ((Calibration.HybridCal)HybridCal).CanMeasureThru = false;
                }
                MtELWrapper.WriteErrorToEventLog("Exception caught in processHybridCalCalComplete of RFCalibrator.", e);
                throw;
            }
            finally
            {
                inProcessingCalComplete = false;
            }
        }

        /// <summary>
        /// Valid only while in hybrid cal; otherwise a CommandFlowError is thrown. The order of
        /// steps matters: process the results, assign the cal, restore the display without adding
        /// the cal measurement, save embedding data, recall the base cal, and only then commit and
        /// mark the cal complete.
        /// </summary>
        private void SetHybridCalComplete()
        {
            if (inHybridCal)
            {
                try
                {
                    ProcessHybridCalCalComplete();
                    AssignExistingCal();

                    CommonRFAccess.RecoverDisplaySetup(false);//Do not add the Cal Measurement to channel
                    CalStatus = true;
                    // Processing has usually cleared this already. The flag is set again here for
                    // the case where it was not.
                    inHybridCal = false;
                    // Embedding and de-embedding are optional per channel, so a null value is
                    // skipped.
                    if (ChannelComponents.EmbeddingDeembedding != null)
                    {
                        ChannelComponents.EmbeddingDeembedding.SaveNewCal();
                    }

                    RecallBaseCal();
                    SysCtrl.ChannelCollection[ChannelComponents.ChanNum].CurrentApplication.Commit();
                    calComplete = true;
                }
                catch (Exception e)
                {

                    MtELWrapper.WriteErrorToEventLog("Exception caught in SetHybridCalComplete.", e);
                    throw e;//If we have already in Hybridcal thre was a problem and we have to cancel the cal
                }
            }
            else
            {
                throw new VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.CommandFlowError,
                                                "Function not available when not in hybrid cal.", "Not Allowed.");
            }
        }

        /// <summary>
        /// this method is used by Hybrid so the driver can be set to in Hybrid Cal, the MiddleTier cannot control this variable directly because
        /// other methods like HybridCal.Cancel, CalAllPorts, and CaBPort also uses the InRFcal variable but these are different situtations because
        /// if for some reason one of these methods are called during a hybridCal, the state would still be in HybridCal.  The use of the Boolean
        /// inhybridCal varible is for malformed situations where the middletier sends out a calcomplete when the driver is still in HybridCalState
        /// </summary>
        /// <param name="val"></param>
        public void SetInHybridCalState(bool val)
        {
            inHybridCal = val;
        }
        #endregion

        #region extra setters and getters
        public bool HighSensitivityMode
        {
            get { return commonRFCalAcces.HighSensitivity; }
            set
            {
                // Isolation remeasurement and the HSM wait reset are requested only on a
                // false-to-true change. Turning the mode off, or setting it to its current value,
                // schedules nothing.
                if (value != commonRFCalAcces.HighSensitivity)
                {
                    if (value)
                    {
                        CalActionNeeded.SetOn(CalActionBitField.ActionFlag.RemeasureIsolation | CalActionBitField.ActionFlag.ResetHsmWait);
                        CheckNeededAction();
                    }
                }

                // The new mode is stored after the actions are scheduled, which means
                // CheckNeededAction runs while the old mode is still stored.
                commonRFCalAcces.HighSensitivity = value;
            }

        }

        public bool UseS2PThru
        {
            get
            {
                return solxCal.UseS2PThru;
            }
            set
            {
                solxCal.UseS2PThru = value;
            }
        }

        public void SetS2PThruConfigCalibrator(bool useS2P, string strS2PFile)
        {
            solxCal.SetS2PThruConfig(useS2P, strS2PFile);
        }

        #endregion

        #region ValidateSelectedPort

        //Validates the port that we want to select
        public bool ValidateSelectedPort(IRFCalibrator calA, IRFCalibrator calB, ref AC_MiddleTierPublic.MTEnum.PortNumberEnum rtnPort)
        {
            //Our rules for OR supports 3 Port, Let's try port 1 first
            PortNumberEnum selectedPort = PortNumberEnum.One;
            //To run RF cal there can only be 1 port which has a calibration not complete/Cal done in the unknown absence state, for other port the choice can be  
            // CalPointStatus.CPASbyUserSetting, CalPointStatus.CPASCalNotDone or CalPointStatus.CPASCalCompleted
            rtnPort = PortNumberEnum.None;//This one is used to return the OR port when true is returned
            // Ports are tried in order One, Two, then Three and Four, stopping at the first that
            // validates. Three and Four are tried only when the external ports test set is on. On
            // success rtnPort is overwritten with the chosen port, replacing whatever the helper
            // put in it. On failure it keeps whatever the last helper call left.
            bool returnVal = RFCalibratorHelper.ValidateSelectedPort(calA, calB, selectedPort, ref rtnPort);
            if (!returnVal)
            {
                selectedPort = PortNumberEnum.Two;
                returnVal = RFCalibratorHelper.ValidateSelectedPort(calA, calB, selectedPort, ref rtnPort);
                if (!returnVal)
                {
                    if (SysCtrl.Configuration.IsExternalPortsTestSetOn)
                    {
                        selectedPort = PortNumberEnum.Three;
                        returnVal = RFCalibratorHelper.ValidateSelectedPort(calA, calB, selectedPort, ref rtnPort);
                        if (!returnVal)
                        {
                            selectedPort = PortNumberEnum.Four;
                            returnVal = RFCalibratorHelper.ValidateSelectedPort(calA, calB, selectedPort, ref rtnPort);
                            if (returnVal)
                            {
                                rtnPort = selectedPort;
                            }
                        }
                        else
                        {
                            rtnPort = selectedPort;
                        }
                    }
                }
                else
                {
                    rtnPort = selectedPort;
                }
            }
            else
            {
                rtnPort = selectedPort;
            }
            return returnVal;
        }
        #endregion

        // For FWH5624CalKit, Prompt user to enter sim or actual cal if they did not selected any connection configuration
        #region CalSweepConfiguration

        /// <summary>
        /// CalSweepConfiguration Property
        /// </summary>
        public AppConfigType CalSweepConfiguration
        {
            get
            {
                return _calSweepConfiguration;
            }
            set
            {
                _calSweepConfiguration = value;
            }
        }

        /// <summary>
        /// CalSweepConfigurationCalStatus Property
        /// </summary>
        public CalSweepConfigurationCalStatus CalSweepConfigurationCalStatus
        {
            get
            {
                return _calSweepConfigurationCalStatus;
            }
            set
            {
                _calSweepConfigurationCalStatus = value;
            }
        }

        /// <summary>
        /// SimultaneousModeCalStatus Property
        /// </summary>
        public bool SimultaneousModeCalStatus
        {
            get
            {
                return _bSimultaneousModeCalStatus;
            }
            set
            {
                _bSimultaneousModeCalStatus = value;
                // Simultaneous and sequential modes are mutually exclusive: setting one true
                // clears the other. Setting either false leaves the other untouched, so both can
                // be false.
                if (_bSimultaneousModeCalStatus && _bSequentialModeCalStatus)
                {
                    _bSequentialModeCalStatus = false;
                }
            }
        }

        /// <summary>
        /// SequentialModeCalStatus Property
        /// </summary>
        public bool SequentialModeCalStatus
        {
            get
            {
                return _bSequentialModeCalStatus;
            }
            set
            {
                _bSequentialModeCalStatus = value;
                // Mirrors the simultaneous setter, so the two flags are never both true after a
                // set.
                if (_bSequentialModeCalStatus && _bSimultaneousModeCalStatus)
                {
                    _bSimultaneousModeCalStatus = false;
                }
            }
        }
        #endregion


        #endregion //Public Properties

    }
}
