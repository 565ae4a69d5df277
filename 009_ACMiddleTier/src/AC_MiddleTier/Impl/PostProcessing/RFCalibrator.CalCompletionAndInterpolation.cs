using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Rendalor.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class RFCalibrator
        : PostProcessingControlBase, IRFCalibrator, IIPostProcessingControl, IIRFCalibratorCalAction, ISerializable, IDisposable
    {
        #region IRFCalibrator Members
        /// <summary>
        /// Microstrip calibration params
        /// </summary>
        public IMicroStripKit MicrostripParam
        {
            get { return CommonRFAccess.MicrostripParams; }
        }
        /// <summary>
        /// get or set the microstrip kit ID for IF
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId MicrostripKitId
        {
            get { return CommonRFAccess.MicrostripKitId; }
            set { CommonRFAccess.MicrostripKitId = value; }
        }
        /// <summary>
        /// Gets or sets the load type.
        /// </summary>
        /// <value>The load type.</value>
        public LoadType LoadType
        {
            get 
            {
                return this.InternalActiveCal.LoadType;
            }
            set
            {
                try
                {
                    // BaseCal is only touched when the value really changes, but the event below
                    // still fires on every assignment.
                    if (value != this.InternalActiveCal.LoadType)
                    {
                        this.InternalActiveCal.LoadType = value;
                        if (BaseCal != null)
                        {
                            // Only CALPORT_1's sliding-load setting follows the load type.
                            if (value == LoadType.SlidingLoad)
                            {
                                BaseCal.setSlidingLoad(CalPort.CALPORT_1, true);
                            }
                            else
                            {
                                BaseCal.setSlidingLoad(CalPort.CALPORT_1, false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.LoadType: ", ex);
                    throw ex;
                }
                finally
                {
                    // The event fires from finally, so listeners hear about it even when the
                    // assignment failed. It reports the value read back through the getter, which
                    // is the state actually held, not the one requested.
                    if (this.loadTypeEvent != null)
                    {
                        loadTypeEvent(this, new ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LoadType>(LoadType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
            
        }
        /// <summary>
        /// Gets or sets the ref impedance.
        /// </summary>
        /// <value>The ref impedance.</value>
        public double RefImpedance 
        {
            get 
            {
                return CommonRFAccess.RefImpedance; 
            }
            set 
            {
                try
                {
                    CommonRFAccess.RefImpedance = value;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.RefImpedance: ", ex);
                    throw ex;
                }
                finally
                {
                    if (this.refImpedanceEvent != null)
                    {
                        // Unlike LoadType, this event reports the requested value even if the
                        // assignment threw.
                        refImpedanceEvent(this, new ThreeParamEventArgs<double>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [cal initiated].
        /// </summary>
        /// <value><c>true</c> if [cal initiated]; otherwise, <c>false</c>.</value>
        private bool CalInitiated 
        {
            get
            {
                return CommonRFAccess.CalInitiated;
            }
            set
            {
                CommonRFAccess.CalInitiated = value;
            }
        }
        /// <summary>
        /// Gets or sets the base cal.
        /// </summary>
        /// <value>The base cal.</value>
        private BaseCal BaseCal
        {
            get
            {
                return CommonRFAccess.BaseCal;
            }
            set
            {
                CommonRFAccess.BaseCal = value;
            }
        }
        /// <summary>
        /// Gets or sets the cal factory.
        /// </summary>
        /// <value>The cal factory.</value>
        private CalFactory CalFactory
        {
            get
            {
                return CommonRFAccess.CalFactory;
            }
            set
            {
                CommonRFAccess.CalFactory = value;
            }
        }
        /// <summary>
        /// Transmission Port, to each Transmission port, there are: 
        /// balance or not
        /// thru's thru info.
        /// </summary>
        public IDictionary<AC_MiddleTierPublic.MTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts 
        {
            get
            {
                // In hybrid cal mode the hybrid cal's own port map is returned instead of the
                // common one. Callers editing ports edit whichever map is active.
                if (this.inHybridCal)
                {
                    //If this is hybrid cal mode return the transmission ports inside the hybrid cal.
                    return this.HybridCal.HybridCalTransmissionPorts;
                }
                return CommonRFAccess.TransmissionPorts;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [include isolation].
        /// </summary>
        /// <value><c>true</c> if [include isolation]; otherwise, <c>false</c>.</value>
        public bool IncludeIsolation
        {
            get 
            {
                return CommonRFAccess.IncludeIsolation; 
            }
            set
            {
                try
                {
                    CommonRFAccess.IncludeIsolation = value;
                    // The setting is always stored in the common params, but it reaches BaseCal
                    // only while a cal exists. CalExist can return false and clear status when the
                    // sweep configuration differs.
                    if ((CalExist) && (BaseCal != null))
                    {
                        BaseCal.IncludeIsolation=value;
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.IncludeIsolation: ", ex);
                    throw ex;
                }
                finally
                {
                    if (this.includeIsolationEvent != null)
                    {
                        // The event fires even when the value was not accepted, and it carries the
                        // requested value.
                        this.includeIsolationEvent(this,
                            new ThreeParamEventArgs<bool>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Bit field for cal action needed.
        /// </summary>
        public CalActionBitField CalActionNeeded
        {
            get
            {
                return calActionNeeded;
            }
            set
            {
               calActionNeeded = value;
            }
        }
        /// <summary>
        /// Gets or sets the existing cal.
        /// </summary>
        /// <value>The existing cal.</value>
        public AC_MiddleTierPublic.PostProcessing.Calibration.ICommonRFCalParams ExistingCal
        {
            get { return existingCalStructures; }
            set { existingCalStructures = value;}
        }
        /// <summary>
        /// Gets or sets a value indicating whether [cal exist].
        /// If a Cal was never done, CalExist and isIsolationMeasured,
        /// and CalStatus are all false.
        /// </summary>
        /// <value><c>true</c> if [cal exist]; otherwise, <c>false</c>.</value>
        public bool CalExist
        {
            get 
            {
                try
                {
                    // The stored cal counts only while the active application runs the same sweep
                    // configuration that was recorded when the cal was set. On a mismatch this
                    // getter also clears CalStatus and IsolationMeasured as a side effect, so
                    // reading CalExist can change state.
                    if(SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType==this.CalSweepConfiguration)
                    {
                        return calExist;
                    }
                    else
                    {
                        //If the active app's configuration is not right, return false.
                        CalStatus = false;
                        IsolationMeasured = false;
                        return false;
                    }
                }
                catch (NullReferenceException)
                {
                    //No active channel or application available yet.
                    return calExist;
                }
            }
            set
            {
                calExist = value;
                if (value == true)
                {
                    // The configuration is taken from the channel that is currently sweeping, not
                    // from this calibrator's own channel number. CalExist later compares it
                    // against the active channel's application.
                    this.CalSweepConfiguration = this.SysCtrl.ChannelCollection[this.SysCtrl.SweepingChannel].CurrentApplication.AppConfigType;
                    // Only SIMULTANEOUS, SEQUENTIAL and INTERLEAVE set a per-mode status. Any
                    // other configuration is recorded without a mode status.
                    switch (this.CalSweepConfiguration)
                    {
                        case AppConfigType.SIMULTANEOUS:
                            this.SimultaneousModeCalStatus = true;
                            break;
                        case AppConfigType.SEQUENTIAL:
                        case AppConfigType.INTERLEAVE:
                            this.SequentialModeCalStatus = true;
                            break;
                    }
                }

                // Clearing the cal also drops the isolation and cal status flags, so neither can
                // stay true without a cal.
                if ((value == false) && (IsolationMeasured))
                {
                    IsolationMeasured = false;
                }
                if ((value == false) && (CalStatus))
                {
                    CalStatus = false;
                }
            }

        }
        #endregion

        #region IRFCalibrator implementation

        /// <summary>
        /// Handles the autocal complete.
        /// This only happens in response to 'autocal complete command
        /// </summary>
        internal void HandleAutocalCompleteBeforeAssureance()
        {
            // The first set's OPEN flag is forced on so the measurement status does not stay shown
            // as in progress.
            this.calComplete = true;
            this.measurementCompleteBitField[0].SetOn(CalMeasurementBitField.Flag.Open);
            if (!this.isSimulatedCal)
            {
                // The cal kit must be loaded into BaseCal before PerformCal, because the
                // computation uses the kit that is active at that moment.
                this.InternalActiveCal.SetupCalKit(this.BaseCal);
                try
                {
                    this.BaseCal.PerformCal();
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in HandleAutocalCompleteBeforeAssureance.", ex);
                }
                
            }
        }

        /// <summary>
        /// Sets the TALLENEX isolation mode.
        /// </summary>
        /// <param name="bMode">if set to <c>true</c> [b mode].</param>
        internal void SetACIsolationMode(bool bMode)
        {
            // IsolationMeasured is set before IncludeIsolation, because the IncludeIsolation
            // setter can push the value into BaseCal.
            this.IsolationMeasured = bMode;
            this.IncludeIsolation = bMode;
        }

        /// <summary>
        /// Handles the autocal complete.
        /// After the assureance has been done and the
        /// assurance status has been set.
        /// This only happen in response of autocal command of the VNA.
        /// </summary>
        internal void HandleAutocalCompleteAfterAssureance()
        {
            try
            {
                // This flag marks completion handling in progress. It is reset in finally on every
                // exit.
                this.inProcessingCalComplete = true;
                this.InRFCalState = false;
                this.CalExist = true;
                this.CommonRFAccess.ClearTempCoeff();
                // AssignExistingCal needs a target, so the existing-cal container is created on
                // first completion.
                if (this.ExistingCal == null)
                {
                    this.ExistingCal = new CommonRFCalParamAccess(this.ChannelComponents);
                }
                //Assign the temporary calstructures to existing calstructures
                //include:Setup structures and Coefficients.
                this.AssignExistingCal();
                if (!this.isSimulatedCal)
                {
                    this.CalStatus = true;
                    this.CommonRFAccess.RecoverDisplaySetup(false);
                }

                //Restore the hold state that was set before the cal.
                HoldFunctionEnum holdStateBeforeCal = ((RFCalAC)ACParams).HoldStateBeforeCal;
                // The hold state is restored only when it differs from the current one, so no
                // needless hold or continue is issued.
                if (holdStateBeforeCal != this.SysCtrl.HoldSetup[this.ChanNum].Function)
                {
                    switch (holdStateBeforeCal)
                    {
                        case HoldFunctionEnum.ON:
                            this.SysCtrl.HoldSetup[this.ChanNum].HoldChannel();
                            break;
                        case HoldFunctionEnum.OFF:
                            this.SysCtrl.HoldSetup[this.ChanNum].ContinueChannel();
                            break;
                        case HoldFunctionEnum.SINGLE:
                            this.SysCtrl.HoldSetup[this.ChanNum].SingleSweepHoldChannel();
                            break;
                    }
                }

                //Commit the channel to update cal's results and warnings.
                this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].CurrentApplication.Commit();
                //Identify the Cal action needed has been done after cal.
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.DSPPolicyOnly | CalActionBitField.ActionFlag.ReSweepRequired
                    | CalActionBitField.ActionFlag.DSPPolicyAction | CalActionBitField.ActionFlag.Measure);
                //Inform the client
                if (this.calCompleteEvent != null)
                {
                    this.calCompleteEvent(this, new ThreeParamEventArgs<bool>(this.calComplete, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in HandleAutocalCompleteAfterAssurance.", ex);
            }
            finally
            {
                this.inProcessingCalComplete = false;
            }
        }
        /// <summary>
        /// This happen in if there is a uncalibrated adapter attached to the test 
        /// port and this is the first port that the adapter is attached. 
        /// </summary>
        internal void HandleAutocalCompleteAfterAssureanceAndFirstAdapterRemoval()
        {
            try
            {
                // On this path no cal structures are assigned and CalStatus is not set. Only the
                // existence flag and the commit are updated.
                this.inProcessingCalComplete = true;
                this.InRFCalState = false;
                this.CalExist = true;
                this.CommonRFAccess.ClearTempCoeff();
                //Commit the channel to update cal's results and warnings.
                this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].CurrentApplication.Commit();
                //Create the existing cal structure from the Common RF cal params.
                if (this.ExistingCal == null)
                {
                    this.ExistingCal = new Calibration.CommonRFCalParamAccess(this.ChannelComponents);
                }

                //Identify the Cal action needed has been done after cal.
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.DSPPolicyOnly | CalActionBitField.ActionFlag.ReSweepRequired
                    | CalActionBitField.ActionFlag.DSPPolicyAction | CalActionBitField.ActionFlag.Measure);
                //Inform the client
                if (this.calCompleteEvent != null)
                {
                    this.calCompleteEvent(this, new ThreeParamEventArgs<bool>(this.calComplete, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in HandleAutocalCompleteAfterAssuranceAndFirstAdapterRemoval.", ex);
            }
            finally
            {
                this.inProcessingCalComplete = false;
            }
        }
        /// <summary>
        /// Handles the autocal complete.
        /// Only happens in response to a postprocessing'Cal Complete'
        /// </summary>
        internal void HandleAutocalCalComplete()
        {
            try
            {
                // calComplete is set first so the event in finally reports true even when
                // PerformCal throws.
                this.calComplete = true;
                //Double turn on the OPEN measurement flag of the first cal set to avoid the 'IN PROGRESS'
                //problem.
                this.measurementCompleteBitField[0].SetOn(CalMeasurementBitField.Flag.Open);
                if (!this.isSimulatedCal)
                {
                    //First setup the correct Calkit to be used.
                    this.InternalActiveCal.SetupCalKit(this.BaseCal);
                    //Call the BaseCal's perform cal method.
                    this.BaseCal.PerformCal();
                }
                this.InRFCalState = false;
                //Set the cal existing flag.
                this.CalExist = true;

                //Refresh the existing cal.
                this.AssignExistingCal();
                //Right after the JMatrix Cal, recover the display because 
                //no stimulus change.
                if (!this.isSimulatedCal)
                {
                    this.CalStatus = true;
                    this.CommonRFAccess.RecoverDisplaySetup(false);
                }
                //Commit the channel to update cal's results and warnings.
                this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].CurrentApplication.Commit();
                //Create the existing cal structure from the Common RF cal params.
                if (this.ExistingCal == null)
                {
                    this.ExistingCal = new Calibration.CommonRFCalParamAccess(this.ChannelComponents);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator.HandleAutocalCalComplete. ", ex);
                throw ex;
            }
            finally
            {
                //Inform the client
                if (this.calCompleteEvent != null)
                {
                    this.calCompleteEvent(this, new ThreeParamEventArgs<bool>(this.calComplete, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// Handles the factory cal complete.
        /// </summary>
        internal void HandleFactoryCalComplete()
        {
            try
            {
                //Do the real cal only if the cal is on going.
                if(this.FactoryCalInProgress())
                {
                    this.calComplete = true;
                    //First setup the correct Calkit to be used.
                    this.InternalActiveCal.SetupCalKit(this.BaseCal);
                    //Assure the frequency list has been get.
                    this.AssignFreqListToCoeff(this.CoefficientsCollection);
                    //Update the timestamp for the newly calibrated coefficients
                    ((CalStatusWithoutDSPTimeStamp)this.CoefficientsCollection.CalInfo).SetTimeStamp(true, DateTime.Now);
                    //Call the BaseCal's perform  method.
                    this.BaseCal.PerformFactoryCal();
                    //Update the FactoryCalParam.
                    ((IICommonRFCalParamAccess)this.ExistingCal).AssignExistingCal(this.CommonRFAccess);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in HandleFactoryCalComplete.", ex);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [cal complete].
        /// </summary>
        /// <value><c>true</c> if [cal complete]; otherwise, <c>false</c>.</value>
        public bool CalComplete
        {
            get { return calComplete; }
            set 
            {
                try
                {

                    //This is used to suppress displaying 'Error read from the NA'
                    //error dialog when handling write measurement while a sweep( including autocal sweep ) is going.
                    //In this case, this actually is shouldn't go to the NI code at all.
                    inGpibCtrl = this.SysCtrl.IsNiDeviceCtrl;

                    calComplete = value;
                    // Assigning false only stores the flag and fires the event. No cal processing
                    // or status change happens.
                    if (calComplete==true)
                    {
                        //Only do the rest if cal completed and not clear
                        //if user hit clear button, it should not preceed
                        if (this.InHybridCal)
                        {
                            this.SetHybridCalComplete();
                        }
                        else
                        {
                            // ProcessCalComplete clears inThruUpdate once the thru update is
                            // performed. The value is read here first so the branch below can
                            // still tell whether this completion was a thru update.
                            bool inThruUpdateBeforeProcessingCalComplete = this.inThruUpdate;
                            //Do the cal necessary.
                            ProcessCalComplete();
                            //If it's a dummy IF autocal
                            if (CheckIFAutocal(this.CalMethod))
                            {
                                //If it's a standard cal, all the RF action has been done for Standard method.
                                AssignExistingCal();
                                //Sync the cal status and display setup to current system.
                                if (!this.isSimulatedCal)
                                {
                                    this.CalStatus = true;
                                    this.CommonRFAccess.RecoverDisplaySetup(false);
                                }
                                //Each of the change in RF Cal will lead to a commit.
                                this.SysCtrl.ChannelCollection[this.ChannelComponents.ChanNum].CurrentApplication.Commit();
                            }
                            else//it's a real JMatrix Cal. 
                            {
                                // After a thru update, AssignExistingCal is not called here, so
                                // the existing cal structures are not refreshed from this
                                // completion.
                                if (!inThruUpdateBeforeProcessingCalComplete)
                                {
                                    //Recover the CalExist and CalStatus, otherwise, for
                                    //the unbalanced test port, the
                                    //CalStatus is not updated, and these two flag are not in
                                    //sync.
                                    AssignExistingCal();
                                }
                                //Sync the cal status and display setup to current system.
                                if (!this.isSimulatedCal)
                                {
                                    //Right after the JMatrix Cal,
                                    //recover the display because no stimulus change.
                                    this.CommonRFAccess.RecoverDisplaySetup(false);
                                    this.CalStatus = true;
                                }
                            }
                            //if doing embedding before jmatrix cal, after jmatrix cal, save cal to this embedding
                            //for it to be effective
                            if (this.channelComponents.EmbeddingDeembedding != null)
                            {
                                //Save the new Cal into the embedding pairs'
                                //calset storage.
                                this.ChannelComponents.EmbeddingDeembedding.SaveNewCal();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in RFCalibrator.CalComplete. ", ex);
                    //after clear, recover indicator to 'Cal behind'
                    this.ChannelComponents.InformClientOfDisplayMessage("Error occured when trying to SetCalComplete.", DisplayInfoType.DIM_COMPLETE_CAL);
                    throw ex;
                }
                finally
                {
                     //In finally block, recover the GPIB control flag.
                    inGpibCtrl = false;
  
                    if (this.calCompleteEvent != null)
                    {
                        this.calCompleteEvent(this, new ThreeParamEventArgs<bool>(this.calComplete, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }


        /// <summary>
        /// Determines whether [is factory cal be done].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is factory cal be done]; otherwise, <c>false</c>.
        /// </returns>
        private bool FactoryCalInProgress()
        {
            bool factoryCalInProgress = false;
            // Only channel A takes part in factory cal.
            if(this.ChanNum==ChannelEnum.A && ((SystemControl)this.SysCtrl).SystemState == SystemStateEnum.FACTORY_CAL_IN_PROGRESS)
            {
                factoryCalInProgress = true;
            }
            return factoryCalInProgress;
        }

        /// <summary>
        /// execute the job of cal complete.
        /// </summary>
        private void ProcessCalComplete()
        {
            try
            {
                //Set the flag of inProcessingCalComplete to true.
                this.inProcessingCalComplete = true;
                //Set the cal exist
                this.CalExist = true;
                this.CommonRFAccess.ClearTempCoeff();

                if (!this.isSimulatedCal)
                {
                    if (this.inThruUpdate)
                    {
                        this.InternalActiveCal.CheckAndSetThruCalKitForThruUpdate(this.BaseCal);
                        this.BaseCal.PerformThruUpdate();
                        this.inThruUpdate = false;
                        // The saved reciprocal setting is written back once after the thru update,
                        // then cleared so it is not applied again on a later completion.
                        if (this.savedReciprocalStatus)
                        {
                            //These is kind of a workound to address a limitation in the
                            //cal engine regarding the reciprocal thru that occurs 
                            //when the thru is updated after cal using S2P.
                            //For that case, the cal engine erroneously assumes the
                            //reciprocal thru will be measured when it should not.
                            this.TransmissionPorts[this.savedReciprocalPort].UseReciprocal = true;	
                            this.savedReciprocalStatus = false;
                        }
                    }
                    else
                    {
                        // Isolation is included exactly when any isolation measurement was taken
                        // in the first transmission measurement set. Otherwise both flags are
                        // cleared.
                        if(this.transMeasurementCompleteBitField[0].AnyOn(CalTransMeasurementBitField.Flag.AllIsol))
                        {
                            this.IsolationMeasured = true;
                            this.IncludeIsolation = true;
                        }
                        else
                        {
                            this.IsolationMeasured = false;
                            this.IncludeIsolation = false;
                        }
                        if (this.isSuperLRM())
                        {
                            // inGpibCtrl is captured by the CalComplete setter for this call.
                            // Under that control the cal is computed here in two parts. Otherwise
                            // the two-stage path has already done the computation, and only its
                            // completion is processed.
                            if (inGpibCtrl)
                            {
                                //Reset the cal kit to the original one to avoid the 'incorrect gateshape in cal engine'
                                //problem
                                this.InternalActiveCal.SetupCalKit(this.BaseCal);
                                this.BaseCal.PerformCal_Part_1();
                                this.BaseCal.PerformCal_Part_2();
                            }
                            else
                            {
                                //If it's a two-stage calibrator cal, just process the cal, no
                                //need to call the BaseCal's actual PerfornCal method. As this has
                                //been done when gathering cal measurements.
                                if (this.lrxCal != null)
                                {
                                    this.lrxCal.ProcessCalCompleteForTwoStageALRM();
                                }
                            }

                        }
                        else
                        {
                            //First setup the correct Calkit to be used.
                            this.InternalActiveCal.SetupCalKit(this.BaseCal);
                            this.BaseCal.PerformCal();
                            //recover the UseS2PThru
                            this.BaseCal.UseS2PThru = false;
                        }

                    }
                }
                //Create the existing cal structure from the Common RF cal params.
                if (this.ExistingCal == null)
                {
                    this.ExistingCal = new Calibration.CommonRFCalParamAccess(this.ChannelComponents);
                }

                // InRFCalState is cleared before the action flags are set and CheckNeededAction
                // runs, so that check sees the calibrator out of the cal state.
                this.InRFCalState = false;
                //Identify the Cal action needed has been done after cal.
                this.CalActionNeeded.SetOn(CalActionBitField.ActionFlag.DSPPolicyOnly | CalActionBitField.ActionFlag.ReSweepRequired
                    | CalActionBitField.ActionFlag.DSPPolicyAction | CalActionBitField.ActionFlag.Measure);
                this.CheckNeededAction();
            
  
            }
            catch (Exception ex)
            {
                // Failures here are logged and rethrown, so CalComplete's caller does not go on
                // with AssignExistingCal and the status updates.
                MtELWrapper.WriteErrorToEventLog("Exception caught in processCalComplete of RFCalibrator.", ex);
                throw;
            }
            finally
            {
                //Set the flag to false
                this.inProcessingCalComplete = false;
            }
            
        }
        /// <summary>
        /// added to suport properly cal cal coefficients in GPIB control mode.
        /// </summary>
        public void CalculateCoefficients()
        {
            //First setup the correct Calkit to be used.
            this.InternalActiveCal.SetupCalKit(this.BaseCal);
            this.BaseCal.PerformCal();
            AssignFreqListToCoeff(this.CoefficientsCollection);
           
        }
        /// <summary>
        /// Finish the adapter removal
        /// </summary>
        public void FinishAdapterRemoval()
        {
            try
            {
                // CalExist is set before AssignExistingCal so the structures are copied with the
                // cal marked present. CalStatus is set last, after the embedding save.
                this.CalExist = true;
                this.calComplete = true;
                this.InRFCalState = false;

                //Do this earlier than the message fire.
                AssignExistingCal();

                //Save the new Cal into the embedding pairs'
                //calset storage.
                if (this.ChannelComponents.EmbeddingDeembedding != null)
                {
                    //Save the new Cal into the embedding pairs'
                    //calset storage.
                    this.ChannelComponents.EmbeddingDeembedding.SaveNewCal();
                }
                this.CalStatus = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in AdapterRemoval.CalComplete. ", ex);
                //after clear, recover indicator to 'Cal behind'
                this.ChannelComponents.InformClientOfDisplayMessage("Error occured Finish Adapter Removal.", DisplayInfoType.DIM_COMPLETE_CAL);
                throw ex;
            }
            finally
            {
                //Inform the client
                if (this.calCompleteEvent != null)
                {
                    this.calCompleteEvent(this, new ThreeParamEventArgs<bool>(this.calComplete, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }

        }

        /// <summary>
        /// Goes done directly to the calibration complete stage and 
        /// doesn't do actual calibration.  This will allow the system to do
        /// a simulated calibration in a test test set may not actually be connected too.
        /// The port selection is used when it is port 1 or port 2, otherwise port 1 is used.
        /// </summary>
        /// <param name="caltype">caltype to be used for the simulated cal</param>
        public void SimulateCalibration(CalType caltype)
        {
            //call internal function with the assumition that port 1 is the use calport
            CalPort useCalPort = this.PortSelection;

            //Revert the non exist cal port to the valid calPort.
            if ((useCalPort != CalPort.CALPORT_1) && (useCalPort != CalPort.CALPORT_2))
            {
                useCalPort = CalPort.CALPORT_1;
            }
            SimulateCalibration(caltype, useCalPort);		
        }


        /// <summary>
        /// Goes done directly to the calibration complete stage and 
        /// doesn't do actual calibration.  This will allow the system to do
        /// a simulated calibration in a test test set may not actually be connected tothe vna.
        /// </summary>
        /// <param name="caltype">caltype to be used for the simulated cal</param>
        /// <param name="port">port to be used for simulated cal, if the port is not valid for the two port
        ///                     or TFR cal type, an error will be thrown</param>
        public void SimulateCalibration(CalType caltype, CalPort port)
        {
            try
            {
                // This flag stays true for the whole call, including the CalComplete assignment
                // below. That makes every completion path skip BaseCal computation and skip
                // setting CalStatus. The finally block clears it even when a port is rejected.
                isSimulatedCal = true; 

                switch (caltype)
                {
                    // SINGLE_SWEEP ignores the port argument. Cal types not listed in this switch
                    // keep the current PortSelection.
                    case CalType.SINGLE_SWEEP:
                        //Use all four ports for the SINGLE_SWEEP cal.
                        this.PortSelection = CalPort.CALPORTS_1234;
                        break;

                    case CalType.N_1_PORT_REFLECTION :
                    case CalType.N_1_PORT_REFLECTION_ISOLATION :
                    case CalType.N_1_PORT_REFLECTION_ALLISOLATION :
                        //Use the given port for the one port cal.
                        this.PortSelection = port;
                        break;
                    case CalType.TWO_PORT :
                    case CalType.TWO_PORT_ISOLATION:
                    case CalType.TWO_PORT_ALLISOLATION:
                        //If the port number is not valid for two port cal(12, 13, 14, 23, 24 and 34), Error will occur.
                        if (!validateSimulatedPortForTwoPort(port))
                        {
                            throw new VNAArgumentException(ExceptionEnum.INVALID_ARGUMENT, "Invalid port entered for two port cal.", "Invalid port entered.");
                        }
                        // Cal B is disabled so the simulated two-port cal uses only cal A on the
                        // given port pair.
                        this.TwoPortCalSubSet.SetCalBIsUsed(false);
                        this.TwoPortCalSubSet.SetCalAPort(HelperFunctions.ConvertsCalPortToTransmissionPort(port));
                        TwoPortCalType twoPortCalType = TwoPortCalType.TWO_PORT;
                        if (caltype == CalType.TWO_PORT_ISOLATION)
                        {
                            twoPortCalType = TwoPortCalType.TWO_PORT_ISOLATION;
                        }
                        else if (caltype == CalType.TWO_PORT_ALLISOLATION)
                        {
                            twoPortCalType = TwoPortCalType.TWO_PORT_ALLISOLATION;
                        }
                        this.TwoPortCalSubSet[CalNum.A].CalType = twoPortCalType;
                        break;
                    case CalType.THREERECP :
                    case CalType.SIXTERM_PORT1 :
                    case CalType.SIXTERM_PORT2 :
                        //If the port number is not valid for TFR cal(12, 13, 14, 23, 24 and 34), Error will occur.
                        if (!validateSimulatedPortForTwoPort(port))
                        {
                            throw new VNAArgumentException(ExceptionEnum.INVALID_ARGUMENT, "Invalid port entered for two port cal.", "Invalid port entered.");
                        }
                        TFRCalType tfr = TFRCalType.THREE_RECIP;
                        if (caltype == CalType.SIXTERM_PORT2)
                        {
                            tfr = TFRCalType.SIXTERM_PORT2;
                        }
                        else if (caltype == CalType.SIXTERM_PORT1)
                        {
                            tfr = TFRCalType.SIXTERM_PORT1;
                        }
                        this.TFRCalSubSet.SetPortToUseAndCalType(HelperFunctions.ConvertsCalPortToTransmissionPort(port), tfr);
                        break;
                }

                // CalType is assigned only after the port setup above succeeds, so a rejected port
                // leaves the cal type unchanged.
                this.CalType = caltype;
                this.InternalActiveCal.CalInit();
                
                //Force a commit - this sets the reference plane, this the stop frequency is max stop frequency.
                ChannelComponents.ForceCommit(ChanNum);

                CalComplete = true;
                //make sure InRFCalMeasurementState is false after simulated cal
                InRFCalMeasurementState = false;
            }
            catch(VNAArgumentException ex)
            {
                //Catch, and throw again. 
                throw ex;
            }
            finally
            {
                //Always turn off the simulated cal flag.
                this.isSimulatedCal = false;
            }
        }
        /// <summary>
        /// Validates the port number is 12, 13, 14, 23, 24 and 34.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns></returns>
        private bool validateSimulatedPortForTwoPort(CalPort p)
        {
            bool isPortValid = false;
            switch (p)
            {
                case CalPort.CALPORTS_12:
                case CalPort.CALPORTS_13:
                case CalPort.CALPORTS_14:
                case CalPort.CALPORTS_23:
                case CalPort.CALPORTS_24:
                case CalPort.CALPORTS_34:
                    isPortValid = true;
                    break;
                default:
                    isPortValid = false;
                    break;
            }
            return isPortValid;
        }

        
        /// <summary>
        /// Copies the calibration term.
        /// </summary>
        /// <param name="calterm">The calterm.</param>
        /// <param name="termvalues">The termvalues.</param>
        /// <returns></returns>
        public bool CopyCalibrationTerm(ErrorTerms calterm, float[] termvalues)
        {
            // The term values are passed before the term id, in the reverse order of this method's
            // parameters.
            return this.BaseCal.copyMTTermtoOCX(termvalues, calterm);

        }
        /// <summary>
        /// Gets or sets a value indicating whether [complete needed open short load thru measurement].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [complete needed measurement]; otherwise, <c>false</c>.
        /// </value>
        public bool CompleteNeededMeasurement
        {
            get { return completeNeededMeasurement; }
            set
            {
                try
                {
                    completeNeededMeasurement = value;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.CompleteNeededMeasurement: " + ex.Message);
                    throw ex;
                }
                finally
                {
                    if (this.completeNeededMeasurementEvent != null)
                    {
                        this.completeNeededMeasurementEvent(this,
                            new ThreeParamEventArgs<bool>(completeNeededMeasurement, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Determines whether current AutoCal before cal action is  or not.
        /// </summary>
        /// <value><c>true</c> if [is auto cal]; otherwise, <c>false</c>.</value>
        private bool IsAutoCal
        {
            get { return CheckIFAutocal(this.CalMethod); }
        }
        /// <summary>
        /// Gets the cal freq.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        private double GetCalFreq(int index)
        {
            IList<double> tempList = ActiveCoefficientsCollection.FrequencyList;
            return tempList[index];
        }
        /// <summary>
        /// Gets the closest cal frequency.
        /// </summary>
        /// <param name="propose">The propose freq.</param>
        /// <returns>A closest Cal freq to the proposed param</returns>
        private double GetClosestCalValue(double propose)
        {
            double ret = propose;
            List<double> tempFreqList = ActiveCoefficientsCollection.FrequencyList;
            int closestIndex = 0;
            // The search starts at index 0 of the active frequency list. For example, with a list
            // of 1, 2 and 3 GHz and 2.4 GHz proposed, 2 GHz comes back.
            closestIndex = ActionHelper.FindClosestPositionalValue(propose, tempFreqList, 0);
            ret = tempFreqList[closestIndex];
            return ret;
        }
        /// <summary>
        /// Handles the interpolation off.
        /// </summary>
        /// <param name="val">if set to <c>true</c> [val].</param>
        private void HandleInterpolationOff(bool val)
        {
            //When there is a change of -interpolation from on to off
            if (!val && CalExist && CalStatus)
            {
                //Get both limit points.
                double propStart=this.ChannelComponents.FrequencySweep.StartFreq;
                double propStop =this.ChannelComponents.FrequencySweep.StopFreq;
                //Get the closest cal value.
                double backStart = GetClosestCalValue(propStart);
                double backStop = GetClosestCalValue(propStop); 

                // Limits are written only when they differ, so an already aligned sweep raises no
                // frequency change.
                if (backStart != propStart)
                {
                    ChannelComponents.FrequencySweep.StartFreq = backStart;
                }
                if (backStop != propStop)
                {
                    ChannelComponents.FrequencySweep.StopFreq = backStop;
                }

                //Recall the Segmented Sweep and Base Cal.
                RecallSegmentedSweepCalSetup();
                // The segmented sweep is recalled before the base cal, then a single settings
                // change is raised for both.
                RecallBaseCal();

                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SegSweepFreqAction);
                this.ActionClass.SettingChanges();
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [interpolation].
        /// </summary>
        /// <value><c>true</c> if [interpolation]; otherwise, <c>false</c>.</value>
        public bool Interpolation
        {
            get 
            {
                //In power sweep mode interpolation is always off.
                if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
                {
                    return false;
                }
                else
                {
                    return interpolation; 
                }
            }
            set 
            {
                try
                {
                    // A repeated value does nothing, but the event in finally still fires.
                    if (interpolation != value)
                    {
                        //Assign to backing field.
                        interpolation = value;

                        // bring mess back to frequncy list as above if there's a change from on to off
                        HandleInterpolationOff(value);

                        if (interpolation)
                        {
                            // A missing list or a point count different from the channel's means
                            // the interpolation coefficients no longer match, so a frequency-list
                            // update is requested. Only the counts are compared, not the
                            // frequencies.
                            if ((InterpolativeCoefficientCollection.FrequencyList == null)
                                || (interpolativeCoefficientCollection.FrequencyList.Count != ChannelComponents.FrequencyList.Count))
                            {
                                if (CalStatus)
                                {
                                    //Frequency list changed, recalculate the interpolation coefficients               
                                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.UpdateFreqList);
                                    this.ActionClass.SettingChanges();
                                }
                            }
                            else if (CalStatus)
                            {
                                ((ReferencePlane)ChannelComponents.ReferencePlane).CallRotationSet();
                            }
                        }
                        // Max points are re-limited on every real change, since interpolation
                        // affects how many points the channel allows.
                        this.ActionClass.AdjustMaxPoints(WorkingChan.MaxPointsAllow);
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception in RFCalibrator.Interpolation: ", ex);
                    throw ex;
                }
                finally
                {
                    if (this.calInterpolationEvent != null)
                    {
                        this.calInterpolationEvent(this,
                            new ThreeParamEventArgs<bool>(interpolation, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }
        /// <summary>
        /// Gets the chan's sweep type.
        /// </summary>
        private SweepTypeEnum ChannelSweepType
        {
            get
            {
                return ChannelComponents.ApplicationConfiguration.ActiveSweepType;
            }
        } 
        /// <summary>
        /// Gets the current app.
        /// </summary>
        /// <value>The current app.</value>
        private IChannel WorkingChan
        {
            get
            {
                return this.SysCtrl.ChannelCollection[this.ChanNum];
            }
        }
        /// <summary>
        /// Validates the cal corrected status.
        /// </summary>
        /// <returns></returns>
        internal RFCalApplyStatusEnum ValidateCalCorrectedStatus()
        {
            RFCalApplyStatusEnum status = RFCalApplyStatusEnum.EMPTY;

            // The multiple-source check wins over the broadband-wave check. This method only
            // returns EMPTY or CAL_ERROR and never CAL_CORRECTED.
            if (this.ExistingCal.MultipleSrcSetup.MsApplyInCal && (!this.ChannelComponents.MultipleSourceControl.IsMultipleSourceOn))
            {
                status = RFCalApplyStatusEnum.CAL_ERROR;
            }
            else
            {
                if (this.ExistingCal.BBWaveSetup.ApplyInCal && (!this.ChannelComponents.TestSetControl.IsMMWavePanorama))
                {
                    status = RFCalApplyStatusEnum.CAL_ERROR;
                }
            }

            return status;
        }
        /// <summary>
        /// Validates the power sweep setup.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePowerSweepSetup()
        {
            bool calStatus = true;

            IRFPowerSweepPortPowerCollection existingPowerSweepCal = ExistingCal.PowerSweepSetup;
            IPowerSweepPortPowerCollection actualPowerSweep = this.PowerSweep.PowerSweepPortPowerCollection;
            IRFPowerSweepPort existingPort;
            // Only ports marked ValidForCal in the stored cal are compared, and the first
            // difference decides.
            foreach (IPowerSweepPortPower appPowerSweep in actualPowerSweep)
            {
                existingPort = existingPowerSweepCal[appPowerSweep.PortNum];
                if (existingPort.ValidForCal)
                {
                    //Check the possible change in the power sweep
                    if (appPowerSweep.PowerOffset != existingPort.PowerOffset)
                    {
                        calStatus = false;
                        break;
                    }
                    if (appPowerSweep.IsSinglePowerOn != existingPort.IsSinglePowerOn)
                    {
                        calStatus = false;
                        break;
                    }
                    // The single power value matters only while single power is on. Both sides
                    // already agree on that flag at this point.
                    if (appPowerSweep.IsSinglePowerOn && (appPowerSweep.SinglePowerValue != existingPort.SinglePowerValue))
                    {
                        calStatus = false;
                        break;
                    }

                    // The reference attenuator is compared against the live system port setting,
                    // not against a stored cal value.
                    if (appPowerSweep.Attenuation.RefAttenuator != SysCtrl.SystemPortCollection[appPowerSweep.PortNum].Attenuation.RefAttenuator)
                    {
                        calStatus = false;
                        break;
                    }
                }
            }
            return calStatus;
        }


        /// <summary>
        /// Validates the proper cal setting.
        /// </summary>
        /// <returns></returns>
        private bool ValidateProperCalSetting()
        {
            bool ret = true;
            // Both the multiple-source and broadband-wave checks run, and either one can fail the
            // cal. Frequencies must match exactly, with no tolerance.
            if (this.ExistingCal.MultipleSrcSetup.MsApplyInCal)
            {
                if (this.ChannelComponents.MultipleSourceControl.IsMultipleSourceOn)
                {
                    if (this.ChannelComponents.MultipleSourceControl.StartFreq != this.ExistingCal.MultipleSrcSetup.StartFreq)
                    {
                        ret = false;
                    }
                    else if (this.ChannelComponents.MultipleSourceControl.StopFreq != this.ExistingCal.MultipleSrcSetup.StopFreq)
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            if (this.ExistingCal.BBWaveSetup.ApplyInCal)
            {
                if (this.ChannelComponents.TestSetControl.IsMMWavePanorama)
                {
                    if (this.ChannelComponents.TestSetControl.BandStartFreq != this.ExistingCal.BBWaveSetup.StartFreq)
                    {
                        ret = false;
                    }
                    else if (this.ChannelComponents.TestSetControl.BandStopFreq != this.ExistingCal.BBWaveSetup.StopFreq)
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }
                    
            //Only validate if the MS source and bband wave are right. The check down 
            //here is only for Power sweep single source phenomeno now.
            if (ret)
            {
                switch (this.ChannelSweepType)
                {
                    case SweepTypeEnum.POWER:
                        //Cal is corrected if the Power sweep step is one
                        ret = ValidatePowerSweepSetup();

                        break;
                                
                    //The linear and log freq sweep type need not checking.
                    //All the cases in below simply falls through and do nothing.
                    case SweepTypeEnum.LINEAR_FREQUENCY:
                    case SweepTypeEnum.LOG_FREQUENCY:
                    case SweepTypeEnum.LIST:
                    case SweepTypeEnum.CW:
                    case SweepTypeEnum.TIME:
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets the cal corrected status.
        /// </summary>
        internal void SetCalCorrectedStatus()
        {
            // With no applied cal the status is EMPTY, whatever the setup is.
            if (CalStatus)
            {
                if (ValidateProperCalSetting())
                {
                    CalCorrectedStatus = RFCalApplyStatusEnum.CAL_CORRECTED;
                }
                else
                {
                    CalCorrectedStatus = RFCalApplyStatusEnum.CAL_ERROR;
                }
            }
            else
            {
                CalCorrectedStatus = RFCalApplyStatusEnum.EMPTY;
            }
        }

        /// <summary>
        /// Gets the status of the cal corrected flag.
        /// </summary>
        /// <value>The cal corrected flag.</value>
        public RFCalApplyStatusEnum CalCorrectedStatus
        {
            get { return calCorrectedStatus; }
            internal set 
            {
                calCorrectedStatus = value;
                // The event fires on every assignment, including repeats of the same status.
                if (this.rfCalCorrectedEvent != null)
                {
                    this.rfCalCorrectedEvent(this,
                        new ThreeParamEventArgs<RFCalApplyStatusEnum>(calCorrectedStatus, ChanNum, AppName));
                }
            }
        }


        /// <summary>
        /// Determines whether [is log or linear freq display]. will be used to 
        /// decide history correction apply/clear for power swepp and time sweep is needed.
        /// If coefficient exist, and display is CW display and power/timesweep
        /// then failed to fullfill interpolation using projection
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is log or linear freq display]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsLogOrLinearFreqDisplay()
        {
            // LIST sweeps count as a frequency display, together with linear and log.
            if (this.ChannelSweepType == SweepTypeEnum.LINEAR_FREQUENCY ||
            this.ChannelSweepType == SweepTypeEnum.LOG_FREQUENCY ||
            this.ChannelSweepType == SweepTypeEnum.LIST)
            {
                return true;
            }

            return false;
        }
    }
}
