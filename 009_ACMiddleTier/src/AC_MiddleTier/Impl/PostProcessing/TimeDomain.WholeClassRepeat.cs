using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using Rendalor.Calibration;


using AC_MiddleTierPublic;
using MtEL = AC_MiddleTierPublic;
using MtHL = AC_MiddleTierPublic;
using MtMEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    using PostProcessing = AC_MiddleTierPublic.PostProcessing;
    using Serialization = System.Runtime.Serialization;

    /// <summary>
    /// End User TimeDomain Controlling class
    /// </summary>
    [Serializable]
    internal partial class TimeDomain : PostProcessingControlBase, PostProcessing.ITimeDomain, IITimeDomain, Serialization.ISerializable
    {
        #region Events

        /// <summary> Occurs when DomainTypeChanged.  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<MtMEnum.TDModeEnum>> DomainTypeChangedEvent;

        /// <summary> Occurs when Display Unit changed </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<MtMEnum.TDDisplayUnitEnum>> DisplayUnitTypeChangedEvent;


        /// <summary> Occurs when time domain is on or off.  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<bool>> TimeDomainIsOnChangedEvent;

        /// <summary> Occurs when Alias free range changed.  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<double>> AliasFreeRangeChangedEvent;


        /// <summary> Occurs when Impulse Width changed  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<double>> ImpulseWidthChangedEvent;

        /// <summary> Occurs when Zoom Mode changed </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<bool>> TimeZoomModeChangedEvent;

        /// <summary> Occurs when Zoom impulses changed  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<int>> TimeZoomImpulsesChangedEvent;

        /// <summary> Occurs when Trip Definition changed  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<MtMEnum.TDTripDefinitionEnum>> TripDefinitionChangedEvent;

        /// <summary> Occurs when IsInTimeAxis may have changed  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<bool>> CheckForIsTimeAxisChangedEvent;

        /// <summary> Occurs when HasGateShown Changed  </summary>
        public event EventHandler<MtHL.ThreeParamEventArgs<bool>> HasGateShownChangedEvent;
        #endregion Events

        #region Constructors
               

        /// <summary> Object Constructor from Serialization</summary>
        private TimeDomain(Serialization.SerializationInfo info, Serialization.StreamingContext context) 
        {
            try
            {
                // rawGateData is not restored here, so HasGateShown stays false until the driver
                // produces gate data again. Event subscriptions on the gate and range objects are
                // also not re-created on this path, because the fields are set directly.
                gateSetup = (PostProcessing.ITimeDomainGate)info.GetValue("GateSetup", typeof(PostProcessing.ITimeDomainGate));
                rangeSetup = (PostProcessing.ITimeDomainRange)info.GetValue("RangeSetup", typeof(PostProcessing.ITimeDomainRange));
                displayUnitType = (MtMEnum.TDDisplayUnitEnum)info.GetValue("DisplayUnitType", typeof(MtMEnum.TDDisplayUnitEnum));
                domainType = (MtMEnum.TDModeEnum)info.GetValue("DomainType", typeof(MtMEnum.TDModeEnum));
                tripDefinition = (MtMEnum.TDTripDefinitionEnum)info.GetValue("TripDefinition", typeof(MtMEnum.TDTripDefinitionEnum));
                timeZoomMode = info.GetBoolean("TimeZoomMode");
                timeZoomImpulses = info.GetInt32("TimeZoomImpulses");
                timeDomainApply = info.GetBoolean("IsApply");

                //this.rawGateData can not be serialized.
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of TimeDomain.", e);
                // "throw e" resets the stack trace to this line. The error is logged first so that
                // the original trace is kept in the event log.
                throw e;
            }

        }


        /// <summary> Object Serialization.</summary>
        void Serialization.ISerializable.GetObjectData(Serialization.SerializationInfo info, Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("GateSetup", gateSetup);
                info.AddValue("RangeSetup", rangeSetup);
                info.AddValue("DisplayUnitType", displayUnitType);
                info.AddValue("DomainType", domainType);
                info.AddValue("TripDefinition", tripDefinition);
                info.AddValue("TimeZoomMode", timeZoomMode);
                info.AddValue("TimeZoomImpulses", timeZoomImpulses);
                info.AddValue("IsApply", timeDomainApply);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of TimeDomain.", e);
                throw e;
            }
        }

        /// <summary> This method is only called in static write class since it has to call a protected class.</summary>
        internal void SetTimeDomainApplyFromClone(bool value)
        {
            // The flag is cleared first so that no transform queued from the previous state runs.
            // This path sets the field directly and skips the IsApply setter's events and marker
            // and limit updates.
            this.PerformTD = false;
            this.timeDomainApply = value;
            if (value)
            {
                CalculateImpulseWidth();
                InitTDFunction();

                // need to make the calculation for TD after end of sweep
                ProcessingParams.EndSweepEvent += ProcessingParams_EndSweepEvent;

                //ok to queue up for show...
                if (SysCtrl.ChannelCollection[this.ChanNum].Hold.Function == MtMEnum.HoldFunctionEnum.Off)
                {
                    this.parentTrace.TraceBuffers.CopyFromTo(MtMEnum.TraceDataBuffEnum.Live, MtMEnum.TraceDataBuffEnum.MathResult);
                    this.AddToProcessQueue(false);
                }
            }
        }

        /// <summary> This method is only called in static write class since it has to call a protected class.</summary>
        internal void InitializeFromClone(PostProcessing.ITimeDomain clone)
        {
            
            try
            {
                //set these without calling kernel
                this.timeZoomImpulses = clone.TimeZoomImpulses;
                timeZoomMode = clone.TimeZoomMode;
                tripDefinition = clone.TripDefinition;
                
                // A cloned TD mode that is not Off is accepted only if TD is allowed for the
                // current sweep. Otherwise it loads as Off. The low-pass, option and line-type
                // checks in the DomainType setter are not applied here.
                if (clone.DomainType != MtMEnum.TDModeEnum.Off)
                {
                    if (!IsTimeDomainAllowed())
                    {
                        domainType = MtMEnum.TDModeEnum.Off;
                    }
                    else
                    {
                        domainType = clone.DomainType;
                    }
                }
                else
                {
                    domainType = clone.DomainType;
                }

                // displayunit doesn't call kernel
                displayUnitType = clone.DisplayUnitType;

                //initialize the rangeSetup
                ((TimeDomainRange)this.rangeSetup).InitializeFromClone(clone.RangeSetup);

                //initialize the gateSetup
                ((TimeDomainGate)this.gateSetup).InitializeFromClone(clone.GateSetup);

                //cannot use the function setter since the domainType is already set.
                if ((this.domainType == MtMEnum.TDModeEnum.Off) && (clone.IsApply))
                {
                    //make sure to sync up isAllowed and IsApply
                    SetTimeDomainApplyFromClone(false);
                }
                else
                {
                    SetTimeDomainApplyFromClone(clone.IsApply);
                }

                //inform the client that the timedomain mode has been changed.
                if (DomainTypeChangedEvent != null)
                {
                    if (this.ActionClass != null)
                        DomainTypeChangedEvent(this, new MtHL.ThreeParamEventArgs<MtMEnum.TDModeEnum>(domainType, this.ActionClass.ChannelNumber, this.ActionClass.AppName)); 
                    else
                        DomainTypeChangedEvent(this, new MtHL.ThreeParamEventArgs<MtMEnum.TDModeEnum>(domainType));
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in call to InitializeFromClone of timeDomain.", e);
                throw e;
            }
        }

        /// <summary> This method sets the time domain settings back to their defaults.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                ((TimeDomainRange)this.rangeSetup).SetToDefault();

                ((TimeDomainGate)this.gateSetup).SetToDefault();

                TimeZoomImpulses = 0;

                TimeZoomMode = false;

                TripDefinition = MtMEnum.TDTripDefinitionEnum.Transmission;

                // The setter does nothing if the mode is already Off, apart from firing the
                // changed event.
                DomainType = MtMEnum.TDModeEnum.Off;

                DisplayUnitType = MtMEnum.TDDisplayUnitEnum.Distance;

                // IsApply is set last. Its setter fires events and re-evaluates gate visibility
                // against the reset state.
                IsApply = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in call to InitializeFromClone of timeDomain.", e);
                throw e;
            }
        }
        #endregion Constructors

        #region privateFunctions
        /// <summary> THis is used to initialize the TD FUnction.. </summary>
        private bool PerformTDInit
        {
            get { return performTDInit; }
            set
            {
                // The lock is taken only on writes. Reads are single bool loads and do not block.
                lock (this)
                {
                    performTDInit = value;
                }
            }
        }

        /// <summary> This is used to create the Gate for all devices</summary>
        private bool CreateGate
        {
            get { return createGate; }
            set
            {
                lock (this)
                {
                    createGate = value;
                }
            }
        }

        /// <summary> This is used by the NMathCoreService.cs to see if it needs to create a temptraceId.</summary>
        internal bool CreateGateOrTDInit()
        {
            bool isGateOrTDInit = false;

            // True whenever the next processing pass will call the driver for a gate or an init.
            if ((CreateGate == true) || (PerformTDInit == true))
            {
                isGateOrTDInit = true;
            }
            return isGateOrTDInit;           
        }

        #endregion privateFunctions

        #region Properties

        /// <summary>Getter to see if  is hmarmonic sweep</summary>
        public bool IsHarmonicSweep
        {
            get { return ChannelComponents.FrequencySweep.IsHarmonicSweep; }
        }

        /// <summary>Getter and setter to perform time domain.  This is used only for update using the core update queue.  
        /// If the hold function is on, then it collects the same data for Time domain (by pushing the copy of data to 
        /// live trace if hold function is on</summary>
        public bool PerformTD
        {
            get { return performTD; }
            set
            {
                // PerformTD can only be true while IsApply is true. Any other request is stored as
                // false.
                if (IsApply)
                {
                    performTD = value;
                }
                else
                {
                    performTD = false;
                }
            }
        }

        /// <summary>This is property variable only used internally.</summary>
        private MtMEnum.TDResponseEnum ResponseSentToModule
        {
            get { return responseSentToModule; }
            set { responseSentToModule = value; }
        }

        #endregion Properties

        #region internalProperties

        /// <summary> Internal Property used by mobius driver</summary>
        internal IIParentTrace ParentTrace
        {
            get { return parentTrace; }
            set { parentTrace = value; }
        }

        /// <summary> Internal Property used by mobius driver</summary>
        public MtMEnum.TDTripDefinitionEnum ActualTripDefinition
        {
            get { return actualTripDefinition; }
            set { actualTripDefinition = value; }
        }

        /// <summary> Internal Property used by mobius driver</summary>
        public MtMEnum.TraceEnum TraceId
        {
            get { return traceId; }
            set { traceId = value; }
        }


        #endregion internalProperties

        #region publicProperties

        /// <summary>This is an internal function used to set the corrected Trip Definition to the driver.</summary>
        private void SetActualTripDefinition()
        {
            ActualTripDefinition = TripDefinition;
        }



        /// <summary> Getter and setter for DisplayUnitType attribute 
        /// </summary>
        public MtMEnum.TDDisplayUnitEnum DisplayUnitType
        {
            get { return displayUnitType; }
            set
            {
                displayUnitType = value;

                //Note: marker mode automatically update.  So, as long as IsTimeAxis, gets the time domain value
                // when DisplayMode is Time.  Also, limits do the same.

                //they inform their clients that there is a mode change.
                //does not apply for impedance since no markers or limits for time for impedance.
                ((MarkerCollection)ParentTrace.MarkerCollection).InformMarkerModeChange();
                ((LimitController)ParentTrace.LimitController).InformLimitModeChange();

                //inform the trace as well
                if (DisplayUnitTypeChangedEvent != null)
                {
                    // Unlike the DomainType path, this event reads ActionClass without a null
                    // check.
                    DisplayUnitTypeChangedEvent(this, new MtHL.ThreeParamEventArgs<MtMEnum.TDDisplayUnitEnum>
                        (displayUnitType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary> Getter and setter for DomainType attribute. Setting is checked if it is allowed. </summary>
        public MtMEnum.TDModeEnum DomainType
        {
            get { return domainType; }
            set
            {
                try
                {
                    {
                        MtEL.VNAException.ExceptionEnum exceptId = MtEL.VNAException.ExceptionEnum.TimeDomainNotAllowed;

                        // Setting the current value again skips every check and side effect, but
                        // the finally block still fires DomainTypeChangedEvent.
                        if (domainType != value)
                        {
                            // Check to see it is allowed in CWMODE or power sweep mode
                            if ((value != MtMEnum.TDModeEnum.Off) && (!IsTimeDomainAllowed()))
                            {
                                string exceptionMessage = "Time domain not allowed in cw mode.";
                                exceptId = MtEL.VNAException.ExceptionEnum.TimeDomainNotAllowInCwMode;

                                if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
                                {
                                    exceptionMessage = "Time domain not allowed in power sweep mode.";
                                    exceptId = MtEL.VNAException.ExceptionEnum.TimeDomainNotAllowedInPowerSweepMode;
                                }
                                else if (ParentTrace.GraphType == MtMEnum.GraphTypeEnum.GroupDelay)
                                {
                                    exceptionMessage = "Time domain not allowed with group delay.";
                                    exceptId = MtEL.VNAException.ExceptionEnum.TimeDomainNotAllowedWithGroupDelay;

                                }

                                throw new MtEL.VNAException.VNAArgumentException(exceptId, exceptionMessage, "Not Allowed");
                            }

                            // This point is reached only when TD is allowed or the new value is
                            // Off. Because of that, switching to Off also forces a group-delay
                            // graph back to LogMag.
                            if (ParentTrace.GraphType == MtMEnum.GraphTypeEnum.GroupDelay)
                            {
                                //setting the time domain forces the graph type back to logmag.
                                ParentTrace.GraphType = MtMEnum.GraphTypeEnum.LogMag;
                                ChannelComponents.InformClientOfDisplayMessage("Group Delay not allowed with TD. Switching to logMag.", MtMEnum.DisplayInfoType.StatusMessage);
                            }
                            // Check to see if Timedomain.002 is available for onePort.
                            if ((SysCtrl.ValleNor == MtMEnum.ValleNor.OnePort)
                                && !SysCtrl.Configuration.OptionsAvailable.TimeDomain_002)
                            {
                                if ((value == MtMEnum.TDModeEnum.LowPass) || (value == MtMEnum.TDModeEnum.FreqDomainReflection))
                                {
                                    exceptId = MtEL.VNAException.ExceptionEnum.OptionNotAvailable;
                                    throw new MtEL.VNAException.VNAArgumentException(exceptId, "LowPass and TimeGate not available with unlicensed ONEPOrt", "Not Allowed");                                        
                                }
                            }
                            // Check to see if lowpass is allowed
                            if ((value == MtMEnum.TDModeEnum.LowPass) && (!CheckIfLowPassAllowed()))
                            {
                                exceptId = MtEL.VNAException.ExceptionEnum.HarmonicSweepNeededForLowPass;
                                throw new MtEL.VNAException.VNAArgumentException(exceptId, "Harmonic Sweep Needed for LowPass", "Not Allowed");
                            }

                            // Check to see if lineType is not microstrip or waveguide
                            if ((value == MtMEnum.TDModeEnum.LowPass) && (!CheckIfLowPassAllowWithLinetype()))
                            {
                                exceptId = MtEL.VNAException.ExceptionEnum.LowPassNotAllowed;
                                throw new MtEL.VNAException.VNAArgumentException(exceptId, "LowPass not available with Waveguide or Microstrip lineType.", "Not Allowed");
                            }

                            //set it now since the checks have passed.
                            domainType = value;

                            /* Note, there are cases where DomainType == TimeDomainOff and IsApply is set */
                            // recompute all impulse width.
							CalculateImpulseWidth();

                            // When turning TD off, the gate is switched off before IsApply is
                            // cleared. RecomputeTimeDomainData still sees IsApply true here, so it
                            // can queue one last pass.
                            if (value == MtMEnum.TDModeEnum.Off)
                            {
                                //switch the gate function off (must be done first).
                                if (GateSetup.Function == MtMEnum.TDGateFunctionEnum.Display)
                                    GateSetup.Function = MtMEnum.TDGateFunctionEnum.Off;

                                //this calls performTD 
                                RecomputeTimeDomainData();
                                
                                IsApply = false;

                            }
                            else
                            {
                                // IsApply is set to true here. Its setter sees a DomainType that
                                // is not Off, so it does not recurse back into this setter. It
                                // also subscribes to end-of-sweep events.
                                IsApply = true;

                                InitTDFunction();

                                //for the update, initTD will be before this call.
                                //to avoid divide by zeros, this can NOT be done on the server side.
                                if (value == MtMEnum.TDModeEnum.FreqDomainReflection)
                                {
                                    //switch the gate to display in the frequency domain gate mode
                                    if (GateSetup.Function != MtMEnum.TDGateFunctionEnum.Display)
                                        GateSetup.Function = MtMEnum.TDGateFunctionEnum.Display;
                                }

                                //this calls performTD.
                                AddToProcessQueue(false);

                                //this calls performTD 
                                RecomputeTimeDomainData(); 
                            }
							
							

                        }
                    }
                }
                catch (MtEL.VNAException.VNAArgumentException )
                {
                    // A rethrow leaves domainType unchanged, because every check runs before the
                    // assignment. Clients are still told the (old) mode in the finally block.
                    throw;
                }
                finally
                {
                    //inform the client that the timedomain mode has been changed.
                    if (DomainTypeChangedEvent != null)
                    {
                        // ActionClass is dereferenced without a null check here, unlike the
                        // version in InitializeFromClone.
                        DomainTypeChangedEvent(this, new MtHL.ThreeParamEventArgs<MtMEnum.TDModeEnum>(domainType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>This method is used to figure what to set to the module when Range Setup's Response is set. </summary>
        private void SetProperResponseSentToCalModule()
        {
            // In band-pass, the range response is not sent as is. The phase-impulse setting
            // selects step or impulse. In any other mode the previous value is kept.
            if (DomainType == MtMEnum.TDModeEnum.BandPass)
            {
                if (this.RangeSetup.IsPhaseImpulse)
                    ResponseSentToModule = MtMEnum.TDResponseEnum.Step;
                else
                    ResponseSentToModule = MtMEnum.TDResponseEnum.Impulse;
            }
            else if (DomainType == MtMEnum.TDModeEnum.LowPass)
            {
                ResponseSentToModule = this.RangeSetup.Response;
            }
        }

        /// <summary> Internal method to see if TimeDomain is in Lowpass or Bandpass mode </summary>
        private bool IsTimeLowPassOrBandpass()
        {
            bool isLowPassORBandpass = false;

            switch (domainType)
            {
                case MtMEnum.TDModeEnum.LowPass:
                case MtMEnum.TDModeEnum.BandPass:
                    isLowPassORBandpass = true;
                    break;

                default:
                    isLowPassORBandpass = false;
                    break;
            }

            return isLowPassORBandpass;
        }

        /// <summary> Private accessor to the Base Cal Module class</summary>
        private BaseCal BaseCalModule
        {
            get
            {
                return ChannelComponents.BaseCalModule;
            }
        }
        #endregion publicProperties
        
        #region publicMethods

        /// <summary>Perform time domain process as required in the core updater.  IF the Method Returns False, it does 
        /// NOT need to be placed into the queue again. 
        /// </summary>
        public override void PerformProcessing()
        {
            try
            {
                //place in a private function call.
                if (IsApply == true)
                {
                    // This records whether gate data was missing before this pass. If this pass
                    // produces gate data for the first time, the gate function change is
                    // re-announced at the end so that clients learn the gate can now be shown.
                    bool oldGateData = false;
                    if (rawGateData == null) oldGateData = true;

                    //this has to be changed for random sweep.
                    //will only be called one time since performTDInit is only touched by ipc commands.
                    if (PerformTDInit == true)
                    {
                        // The trip definition is copied into ActualTripDefinition before each
                        // driver call, so the driver always gets the current setting.
                        SetActualTripDefinition();
                        
                        //call the driver code to set up the time domain.
                        BaseCalModule.CreateTdInit(this, ActualTripDefinition, (int)TraceId);

                        //reset the boolean back to false
                        PerformTDInit = false;

                        #region DoCodeForGroupTransmission
                        // this condition is for group delay.  TimeDomain and GroupDelay are exclusive.
                        // Group Delay can be only be calculated from transmission and PrimaryFormat is only used literally once here.
                        // For GroupDelay, we will force the TimeDomain to be calculated since GD does not compute TD.
                        // the first primary format check is done to make sure there is data to calculate group delay.
                        if (!PerformTD && SysCtrl.ChannelCollection[ActionClass.ChannelNumber].Hold.Function == MtMEnum.HoldFunctionEnum.On)
                        {
                            PerformTD = true;
                        }
                        #endregion
                    }

                    if (CreateGate == true)
                    {
                        SetActualTripDefinition();
                        BaseCalModule.CreateTdGate(this, ActualTripDefinition, (int)TraceId);
                        
                        // The gate is created and then applied at once, which fills rawGateData
                        // for HasGateShown and for the gate display.
                        BaseCalModule.PerformTdGate(this, ActualTripDefinition, (int)traceId, out rawGateData);
                        
                        CreateGate = false;
                        ParentTrace.CalculateTDGate = true;
                    }


                    if (PerformTD == true)
                    {
                        SetActualTripDefinition();
                        //occasionally, there are some CreateTdInit calls from Raw data. 
                        if (IsTimeLowPassOrBandpass())
                        {
                            // The old visibility is captured before PerformTd can replace
                            // rawGateData. This lets a change caused by this pass be detected.
                            bool oldHasGateShown = this.HasGateShown;

                            BaseCalModule.PerformTd(this, ActualTripDefinition, (int)traceId, out rawGateData);
                            

                            //if the gate has newly showed at this point, inform the server that there
                            //are new markers and limits(these are only available if IsInTimeAxis is true).
                            if (oldHasGateShown != HasGateShown)
                            {
                                if (HasGateShownChangedEvent != null)
                                {
                                    HasGateShownChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(HasGateShown, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                                }
                            }


                        }
                        else
                        {
                            BaseCalModule.PerformTd(this, ActualTripDefinition, (int)TraceId);
                        }

                        //this needs to be change for random sweep.
                        PerformTD = false;
                    }

                    if (ParentTrace.RegenerateMemoryTrace)
                    {
                        //This represents an update when the memory has updated.
                        //this generates the new memory trace data for the mobius. It does not need
                        //the updated raw gate data for the mobius since an update will be generated
                        //normally for the live trace.

                        BaseCalModule.PerformTd(this, ActualTripDefinition, (int)traceId, ParentTrace.MemoryInOutBuf, ParentTrace.MemoryInOutBuf);
                    }

                    if (oldGateData && rawGateData != null)
                    {
                        GateFunctionChanged(GateSetup.Function);
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged and swallowed so that one failed pass does not stop the update
                // queue. The flags cleared above stay cleared even if a later step fails.
                MtELWrapper.WriteErrorToEventLog("Problem in Performing time domain", e);
            }
        }

        #endregion publicMethods

        #region members

        /// <summary>Gets and Sets Gate Setup attribute</summary>
        public PostProcessing.ITimeDomainGate GateSetup
        {
            get { return gateSetup; }
            set 
            { 
                gateSetup = value; 
                // The handler is added each time the property is assigned. It is never removed, so
                // assigning the same object twice means the handler runs twice.
                if (value != null)
                {
                    gateSetup.RangeChangedEvent += new EventHandler<MtHL.SweepRangeEventArgs<double>>(RangeChangedEvent);
                }
            }
        }

        /// <summary> This is an event handler to recalcuate the TD equation if the Gate Setup's start and stop are changed.</summary>
        private void RangeChangedEvent(object sender, MtHL.SweepRangeEventArgs<double> e)
        {
            // A change to a gate or range start or stop only marks an init and gate rebuild. The
            // transform runs on the next processing pass.
            InitTDFunction();
        }

        /// <summary>Getter and setter for RangeSetup attribute.</summary>
        public PostProcessing.ITimeDomainRange RangeSetup
        {
            get { return rangeSetup; }
            set 
            { 
                rangeSetup = value; 
                if (value != null)
                {
                    rangeSetup.RangeChangedEvent += new EventHandler<MtHL.SweepRangeEventArgs<double>>(RangeChangedEvent);
                    
                }
            }
        }

        /// <summary>Getter to see if it is isInTimeAxis.</summary>
        public bool IsInTimeAxis
        {
            get
            {
                // FreqDomainReflection keeps the x-axis in frequency even while applied. Only
                // low-pass and band-pass give a time axis.
                if (timeDomainApply && (domainType != MtMEnum.TDModeEnum.FreqDomainReflection))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary> Getter and setter for TimeDomainIsOn attribute.  It informs client after setting. </summary>
        public bool IsApply
        {
            get { return timeDomainApply; }
            set
            {
                if (value != timeDomainApply)
                {
                    // Unlike the events, the side effects below run even when the value is
                    // unchanged. A repeated true adds another EndSweepEvent subscription, so the
                    // handler can run more than once per sweep.
                    timeDomainApply = value;
                }

                //Note: marker mode automatically update.  So, as long as IsTimeAxis, gets the time domain value
                // when DisplayMode is Time.  Also, update limits since we are not using limits any more when
                //changing the time domain
                ((MarkerCollection)ParentTrace.MarkerCollection).InformMarkerModeChange();
                ((LimitController)ParentTrace.LimitController).InformLimitModeChange();

                // A pending transform is cancelled. PerformTD can only become true again after
                // IsApply is true.
                PerformTD = false;

                //create all the kernels and init data from the driver
                if (value)
                {
                    // Turning TD on while the mode is Off picks FreqDomainReflection through the
                    // DomainType setter. That setter then sets IsApply true again, which re-enters
                    // this setter once with DomainType no longer Off.
                    if (DomainType == MtMEnum.TDModeEnum.Off)
                    {
                        DomainType = MtMEnum.TDModeEnum.FreqDomainReflection;
                    }

                    // need to make the calculation for TD after end of sweep
                    ProcessingParams.EndSweepEvent += ProcessingParams_EndSweepEvent;
                }
                else
                {
                    // Unsubscribing stops the end-of-sweep PerformTD requests. Unsubscribing a
                    // handler that was never added has no effect.
                    ProcessingParams.EndSweepEvent -= ProcessingParams_EndSweepEvent;
                }

                //inform the client that the timedomain mode has been changed.
                if (TimeDomainIsOnChangedEvent != null)
                {
                    TimeDomainIsOnChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(timeDomainApply, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }

                //check to see if it has changed its state to see if it is in TimeAxis.
                if (CheckForIsTimeAxisChangedEvent != null)
                {
                    CheckForIsTimeAxisChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(IsInTimeAxis, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }

                // Clients are told about gate visibility last, after the IsApply and IsInTimeAxis
                // events, so that they see the final state.
                GateFunctionChanged(GateSetup.Function);
            }
        }

        /// <summary> This is an event handler to see if perform TD at the end of sweep</summary>
        private void ProcessingParams_EndSweepEvent(object sender, EventArgs e)
        {
            //This command is placed here since if the iPC command to set the domain type is done before the
            //trace is the active trace, the calculatedTD fails. I prefer to do the calculation only when
            //the time domain is active, so I call this command here.
            //It is ok to call the command without checking for the active trace since Core Updater checks the 
            // time domain types. 
            PerformTD = true;
        }

        /// <summary>Getter and setter for TimeZoomImpulses attribute.</summary>
        public int TimeZoomImpulses
        {
            get { return timeZoomImpulses; }
            set
            {
                timeZoomImpulses = value;

                //inform everybody of zoom impulses change
                if (TimeZoomImpulsesChangedEvent != null)
                {
                    //sender is used just as a dummy parameter but still nice to put it in.
                    TimeZoomImpulsesChangedEvent(this, new MtHL.ThreeParamEventArgs<int>(timeZoomImpulses, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>Getter and setter for TimeZoomMode attribute.</summary>      
        public bool TimeZoomMode
        {
            get { return timeZoomMode; }
            set
            {
                timeZoomMode = value;

                //inform everybody of zoom mode change
                if (TimeZoomModeChangedEvent != null)
                {
                    //sender is used just as a dummy parameter but still nice to put it in.
                    TimeZoomModeChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(timeZoomMode, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary> This method is used before setting the alias free range.  It is also called in the gate setup if a gate changed event occurs.
        /// When a gate changed event occurs and the gate size is bigger, it allows the gateSetup changing instead of throwing an argument exception.
        /// </summary>
        public void CheckAliasFreeRangeWithNotch()
        {
            if ((IsApply) && 
                (GateSetup.Notch) && 
                (GateSetup.Function != MtMEnum.TDGateFunctionEnum.Off) && 
                (DomainType != MtMEnum.TDModeEnum.Off))
            {
                // The gate span is compared with the alias-free range in the same units. The check
                // applies only to an applied, notched gate that is on.
                double gateStepSize = GateSetup.Stop - GateSetup.Start;

                if (gateStepSize > AliasFreeRange)
                {
                    // the alias free range may also exceed the limits setting. 
                    ChannelComponents.InformClientOfDisplayMessage("Gate size exceeds alias free range and errors may result.  Increase the points or reduce the step size to adjust alias free range.",
                        MtMEnum.DisplayInfoType.AfterProcessed);

                    // The client gets the display message first, so the reason is shown even when
                    // a caller catches the exception.
                    throw new MtEL.VNAException.VNAArgumentException(MtEL.VNAException.ExceptionEnum.GateSizeTooLarge,
                        "Gate size exceeds alias free range and errors may result.  Increase the points or reduce the step size to adjust alias free range.", "GateSizeTooLarge");
                }
            }
        }

        /// <summary>Getter and setter for AliasFreeRange attribute.</summary>        
        public double AliasFreeRange
        {
            get { return aliasFreeRange; }
            set
            {
                // The value is stored before the notch check runs. If the check throws, the new
                // range stays in place and the finally block still reports it to clients.
                aliasFreeRange = value;
                
                try
                {
                    {
                        //have to check this before setting in alias free range..
                        //also, notch will be recalculated after transmit line, so this will occur only after 
                        //notch is calculated.

                        CheckAliasFreeRangeWithNotch();
                        
                    }
                }
                catch (MtEL.VNAException.VNAArgumentException)
                {
                    throw;
                }
                finally
                {
                    //inform the client that the alias free range has changed.

                    if (AliasFreeRangeChangedEvent != null)
                    {
                        AliasFreeRangeChangedEvent(this, new MtHL.ThreeParamEventArgs<double>(aliasFreeRange, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }

            }
        }

        /// <summary> Get and Sets Impulse Width</summary>        
        public double ImpulseWidth
        {
            get { return impulseWidth; }
            set
            {
                impulseWidth = value;

                if (ImpulseWidthChangedEvent != null)
                {
                    ImpulseWidthChangedEvent(this, new MtHL.ThreeParamEventArgs<double>(impulseWidth, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>Gets and Sets Trip Definition </summary>        
        public MtMEnum.TDTripDefinitionEnum TripDefinition
        {
            get 
            { 
                return tripDefinition; 
            }
            set
            {
                // The trip definition change reaches the driver only through ActualTripDefinition
                // on the next processing pass, which InitTDFunction schedules.
                tripDefinition = value;
                
                // recompute time axis.

                //updates the time equation in the calmodule.
                InitTDFunction();

                //inform the client mob
                if (TripDefinitionChangedEvent != null)
                {
                    //sender is used just as a dummy parameter but still nice to put it in.
                    TripDefinitionChangedEvent(this, new MtHL.ThreeParamEventArgs<MtMEnum.TDTripDefinitionEnum>(tripDefinition, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>Gets and Sets CableLoos value </summary>        
        public float CableLoss
        {
            get { return cableLoss; }
            set { cableLoss = value; }
        }

        /// <summary>Gets propagation velocity value </summary>        
        public float PropVelocity
        {
            get 
            {
                double propVel = ChannelComponents.ReferencePlane.DielectricVal;
                double propVelDbl = ConvertDielectricToPropVel(propVel);

                return (float)propVelDbl; 
            }
                        
            set
            {
                PostProcessing.IReferencePlane rp = ChannelComponents.ReferencePlane;
                double dielectric = ConvertPropVelToDielectric(value);

                // Coax and air lines store the value as an "Other" dielectric. Microstrip and
                // waveguide write it into their own parameter blocks. Any other line type ignores
                // the set.
                switch (rp.LineType)
                {
                    case MtMEnum.LineType.CableMedia:
                    case MtMEnum.LineType.AirLine:
                        rp.DielectricType = MtMEnum.DielectricEnum.Other;
                        rp.OtherValue = dielectric;
                        break;
                    case MtMEnum.LineType.Microstrip:
                        rp.MicroStripParams.EffectiveDielectric = dielectric;
                        break;
                    case MtMEnum.LineType.Waveguide:
                        rp.WaveGuideParams.Dielectric = dielectric;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion members

        #region members_private

        /// <summary> This method converts the propVel value to dielectric </summary>
        static public double ConvertPropVelToDielectric(double propVel)
        {
            // PropVel is a fraction of c, and the dielectric constant is 1/v². For example, 0.66
            // gives about 2.296.
            return (1.0 / (propVel * propVel));
        }

        /// <summary> This method converts the dielectric value to propVel by taking the inverse of the square root of 
        /// the dielectric value </summary>
        static public double ConvertDielectricToPropVel(double dielectric)
        {
            // This is the inverse of ConvertPropVelToDielectric. For example, a dielectric of 4
            // gives 0.5. A dielectric of 0 gives infinity, and a negative one gives NaN.
            return 1.0 / Math.Sqrt(dielectric);
        }


        #endregion member_private

        #region privateMethod

        /// <summary> This method performs checks on isAllowed for each setting when domainType is not off.  The
        /// main reason to disable it in CWMode, PowerSweepMode or when group delay is because the sweep source signal 
        /// is not RF.  This method is needed since we do not have enableDisable property bag reacting to 
        /// ActiveSweepProgramType attribute's changes.
        /// </summary>
        private bool IsTimeDomainAllowed()
        {
            bool isTrueAndAllowed = true;

            //if any of them are true, it is not allowed
            if (ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
            {
                isTrueAndAllowed = false;
            }
            else if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == MtMEnum.SweepTypeEnum.GroupDelay)
            {
                isTrueAndAllowed = false;
            }
            else if (ChannelComponents.CwMode.IsCwOn)
            {
                isTrueAndAllowed = false;
            }

            return isTrueAndAllowed;
        }

        /// <summary> This method checks to see if Harmonic was set in the sweep setup since low pass is enabled only for harmonic sweep.</summary>
        private bool CheckIfLowPassAllowed()
        {
            if (IsHarmonicSweep)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary> This method checks the linetype to see if it is Microstrip or waveguide. </summary>
        private bool CheckIfLowPassAllowWithLinetype()
        {
            bool transmitLineAllowLowPass = true;
            if (ChannelComponents.ReferencePlane.LineType == MtMEnum.LineType.Microstrip ||
                ChannelComponents.ReferencePlane.LineType == MtMEnum.LineType.Waveguide)
            {
                transmitLineAllowLowPass = false;
            }

            return transmitLineAllowLowPass;
        }

        /// <summary> This method see if it needs to switch the TD to BandPass if Low Pass is enabled and 
        /// if it is not harmonic sweep. </summary>
        private void DetermineIfLowPassAllowed()
        {
            // if it is not harmonic sweep and if the lowpass is still active, it needs to set it to bandpass
            if ((DomainType == MtMEnum.TDModeEnum.LowPass) && (!IsHarmonicSweep))
            {
                // Low-pass without a harmonic sweep falls back to band-pass instead of turning TD
                // off. This setter still runs the option and line-type checks for band-pass.
                DomainType = MtMEnum.TDModeEnum.BandPass;
            }

        }

        #endregion privateMethod

        #region publicMethods

        /// <summary>This method calls any changes to the time domain settings when freqrange or power sweep changes occur.</summary>
        public void PerformFreqChangeAction()
        {
            //need to check if everything is still all right with the TD Setting if the mode has been changed into
            //power sweep or continous mode... needs to set domain type to off


            //cw mode has already been added here. (do not need to add). 

            //do not worry about setting time domain... only change objectMode.
            if (!IsTimeDomainAllowed() && (DomainType != MtMEnum.TDModeEnum.Off))
            {
                DomainType = MtMEnum.TDModeEnum.Off;
            }

            //if they still have low pass enabled, check to see if harmonic sweep has been disabled
            DetermineIfLowPassAllowed();
            
            CalculateImpulseWidth();

            CalculateAliasFreeRange();


            // only do this when a sweepsetup changes
            InitTDFunctionNoActionSet();
        }

        /// <summary>This method calculates the alias free range for the current Trip definition and for the stepsize.</summary>
        public void CalculateAliasFreeRange()
        {
            //calculate aliasFreeRange.
            double newAliasFreeRange = AliasFreeRange;

            // A zero step size gives a zero range here instead of a division by zero. With a zero
            // range, any gate wider than zero fails the notch check in
            // CheckAliasFreeRangeWithNotch.
            if (ChannelComponents.FrequencySweep.StepSize == 0)
            {
                newAliasFreeRange = 0;
            }
            else
            {
                // Reflection uses 1/step and any other trip definition uses 1/(2*step). With a 1
                // MHz step that is 1 microsecond for reflection and 0.5 microseconds otherwise.
                // This branch reads ActualTripDefinition, which is only copied from TripDefinition
                // inside PerformProcessing, so a trip definition change is not seen here until a
                // processing pass has run.
                if (ActualTripDefinition == MtMEnum.TDTripDefinitionEnum.Reflection)
                    newAliasFreeRange = (1 / ChannelComponents.FrequencySweep.StepSize);
                else
                    newAliasFreeRange = (1 / (2 * ChannelComponents.FrequencySweep.StepSize));
            }

            //to inform everyone that it has changed. (Will have to check when condition when they are all the same value)
            AliasFreeRange = newAliasFreeRange;

        }

        /// <summary> This method calculates the impulse width.  Impulse width only changes when the sweepSetup is 
        /// changed,  when the domain type is changed,  or when the range setup is changed.
        /// </summary>
        public void CalculateImpulseWidth()
        {
            double newImpulse = ImpulseWidth;

            // A zero span divides a nonzero constant by zero in double arithmetic, which yields
            // infinity rather than an exception.
            double width = ChannelComponents.FrequencySweep.SpanFreq;

            switch (DomainType)
            {
                case MtMEnum.TDModeEnum.BandPass:
                    newImpulse = CalculateImpulseWidthForBP(RangeSetup.Shape, width);
                    break;
                case MtMEnum.TDModeEnum.LowPass:
                    newImpulse = CalculateImpulseWidthForLP(RangeSetup.Shape, width);
                    break;
                // Off and FreqDomainReflection have no impulse width, so the value is reported as
                // 0.
                default:
                    newImpulse = 0;
                    break;
            }
            
            //it has to be set for any change.
            ImpulseWidth = newImpulse;

            // Any change that affects impulse width also needs the driver's time-domain init to be
            // redone on the next processing pass.
            PerformTDInit = true;

        }

        /// <summary> This method is executed when other it class informs the TD that it needs to perform InitTD </summary>
        internal void SetPerformTDInitTrue()
        {
            // Queue only on the false-to-true transition, so repeated requests do not flood the
            // process queue.
            if (PerformTDInit == false)
            {
                PerformTDInit = true;
                AddToProcessQueue(false);
            }
        }

        /// <summary> This method is used to set up performTDinit only when the line type is changed from cable to 
        /// waveguide or microstrip and vice versa. </summary>
        internal void LineTypeChanged()
        {
            MtMEnum.LineType newlinetype = ChannelComponents.ReferencePlane.LineType;

            // tempLineType remembers the last line type seen, so that only real transitions
            // trigger a re-init. Switching back to cable or air line updates the stored type but
            // does not request an init.
            if (newlinetype != tempLineType)
            {
                //probably can handle through entPropertyChange in TimeDomain... but for safety, handle it here in C#.
                if (newlinetype == MtMEnum.LineType.Microstrip || newlinetype == MtMEnum.LineType.Waveguide)
                {
                    SetPerformTDInitTrue();
                }

                tempLineType = newlinetype;
            }
        }

        /// <summary> This method performs the TD Creation function.  Note, it needs to be rename, but
        /// it is uncertatin what it should be named now. 
        /// </summary>
        public void InitTDFunction()
        {
            // With TD off nothing is flagged. The init happens when TD is turned on, because that
            // path calls this method again.
            if (IsApply)
            {
                PerformTDInit = true;
                CreateGateFunction();

                // create the time axis since the startValueFromTimeAxis is not used for marker and calculation anymore.
                this.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.UpdateTimeList);
                this.ActionClass.SettingChanges();
            }
        }

        /// <summary> This method performs the TD Equation calculations that can be performed as a single operation </summary>
        public void RecomputeTimeDomainData()
        {
            // With hold off, the next sweep triggers the transform through the end-of-sweep
            // handler. Only held data needs an explicit copy and queue here.
            if (IsApply && SysCtrl.ChannelCollection[this.ChanNum].Hold.Function == MtMEnum.HoldFunctionEnum.On)
            {
                parentTrace.TraceBuffers.CopyFromTo(MtMEnum.TraceDataBuffEnum.Live, MtMEnum.TraceDataBuffEnum.MathResult);

                //has to set performTD to true because one test is setting up harmonic and then setting setting group delay.
                //this test case(group delay and time domain is set at the same time) could not happen normal cases. 
                //it is only used for automation test commands.
                AddToProcessQueue(true);
            }
        }

        /// <summary> This method performs the TD Creation function.  Note, it needs to be rename, but
        /// it is uncertatin what it should be named now. 
        /// </summary>
        public void InitTDFunctionNoActionSet()
        {
            if (IsApply)
            {
                PerformTDInit = true;
                CreateGateFunction();
            }
        }

        /// <summary> This internal method performs the TD Creation function.  This is called in 1) InitTDFunction request
        /// and 2) IsApplyUpdate when it was turned on.
        /// </summary>
        private void CreateGateFunction()
        {
            // CreateGate is only true when a display-type gate function is set while TD is
            // applied, so the driver builds gates only when they can be shown.
            lock (this)
            {
                //specifically, do not call this method when the gate changed to anything else.
                if (IsApply)
                {
                    //return true if GatesSetup (Function) is display or equivalent.

                    if ((GateSetup.Function == MtMEnum.TDGateFunctionEnum.Display) ||
                        (GateSetup.Function == MtMEnum.TDGateFunctionEnum.DisplayReplace))
                    {
                        CreateGate = true;
                    }
                    else
                    {
                        CreateGate = false; ;
                    }
                }
                else
                {
                    CreateGate = false;
                }
            }

        }

        /// <summary> Creates the calculation for secondTerm for Chebyshev.  It logs an error if any arithmetic errors occurs
        /// during the exponential function.
        /// </summary>
        private double GetSecondTermForChebyshev(double gamma)
        {
            double result = 0;
            try
            {
                // Gamma is treated as a dB value: 10^(gamma/20) turns dB into a linear ratio. For
                // example, gamma = 40 gives 100.
                double gammaPow = Math.Pow(10, gamma / 20);

                // Arithmetic exceptions are logged and the result stays 0, which makes the
                // Chebyshev impulse width 0. Math.Pow and Math.Sqrt return NaN rather than throw,
                // so this catch only covers what SpecialFunction.acosh itself throws.
                result = Math.Sqrt(SpecialFunction.acosh(gammaPow));
            }
            catch (ArithmeticException ae)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GetSecondTermForChebyshev.", ae);

            }

            return result;
        }

        /// <summary> Calculates Impulse Width for low pass</summary>
        private double CalculateImpulseWidthForLP(MtMEnum.TDWindowShapeEnum shape, double width)
        {
            double impulse = 0;

            // A shape not listed in this switch leaves the impulse width at 0.
            switch (shape)
            {
                case MtMEnum.TDWindowShapeEnum.Maximum:
                    // All low-pass widths are a constant divided by the span. For example, a 10
                    // GHz span with the Maximum shape gives 0.221 / 1e10 = 22.1 ps.
                    impulse = (0.221d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Normal:
                    impulse = (0.323d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Minimum:
                    impulse = (0.412d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Hamming:
                    impulse = (0.472d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.KaiserBesselSelected:
                    {
                        double beta = RangeSetup.KaiserBesselBeta;
                        // The Kaiser-Bessel width grows linearly with beta, starting from the
                        // Maximum coefficient. For example, beta = 6 gives (0.221 + 0.114) / span.
                        impulse = (0.221d + 0.019d * beta) / width;
                        break;
                    }
                case MtMEnum.TDWindowShapeEnum.DolphChebyShevSelected:
                    {
                        double secondTerm = GetSecondTermForChebyshev(RangeSetup.DolphChebyShevGamma);
                        // The low-pass divisor 7.68 is twice the band-pass 3.84, so for the same
                        // span and gamma the low-pass Chebyshev width is half the band-pass width.
                        // The same 2:1 ratio holds for every other shape in these two tables.
                        double firstTerm = (1 / (7.68d * width));
                        impulse = firstTerm * secondTerm;
                        break;
                    }
            }

            return impulse;
        }

        /// <summary> Calculates Impulse Width for bandpass</summary>
        private double CalculateImpulseWidthForBP(MtMEnum.TDWindowShapeEnum shape, double width)
        {
            double impulse = 0;

            switch (shape)
            {
                case MtMEnum.TDWindowShapeEnum.Maximum:
                    // Each band-pass coefficient is exactly double the matching low-pass
                    // coefficient. For example, a 10 GHz span with the Maximum shape gives 44.2
                    // ps.
                    impulse = (0.442d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Normal:
                    impulse = (0.646d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Minimum:
                    impulse = (0.824d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.Hamming:
                    impulse = (0.944d) / width;
                    break;

                case MtMEnum.TDWindowShapeEnum.KaiserBesselSelected:
                    {
                        double beta = RangeSetup.KaiserBesselBeta;
                        impulse = (0.442d + 0.038d * beta) / width;
                        break;
                    }
                case MtMEnum.TDWindowShapeEnum.DolphChebyShevSelected:
                    {
                        double secondTerm = GetSecondTermForChebyshev(RangeSetup.DolphChebyShevGamma);
                        double firstTerm = (1 / (3.84d * width));
                        impulse = firstTerm * secondTerm;
                        break;
                    }
            }

            return impulse;
        }
        

        /// <summary> Last thing updated in Gate Function/CWMode/Gate and TD informs all if the gate status has changed</summary>
        public bool HasGateShown
        {
            // the gate is hidden unless it is in the time axis, has rawGateData and the gate function is not off.
            get
            {
                bool isGateVisible = false;
                // Visibility needs all three conditions, so gate data left over after the function
                // goes Off does not show.
                if (this.IsInTimeAxis && gateSetup.Function != MtMEnum.TDGateFunctionEnum.Off && rawGateData != null)
                    isGateVisible = true;

                return isGateVisible;
            }
        }

        /// <summary> Raw Gate data gets asked by the application </summary>
        public List<FloatComplex> RawGateData
        {
            get { return rawGateData; }
            internal set { rawGateData = value; }
        }

        /// <summary> This method is informed about any gate function changes if it needs to inform others </summary>
        public void GateFunctionChanged(MtMEnum.TDGateFunctionEnum function)
        {
            if (HasGateShownChangedEvent != null)
            {
                //inform the client that gateFunction changed might cause a gate to appear or to dissappear
                if ((function == MtMEnum.TDGateFunctionEnum.Display) || (function == MtMEnum.TDGateFunctionEnum.DisplayReplace))
                {
                    // if there is raw gate data, this has to be shown.
                    if ((rawGateData != null) && ((DomainType == MtMEnum.TDModeEnum.BandPass) || (DomainType == MtMEnum.TDModeEnum.LowPass)))
                    {
                        HasGateShownChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(true, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                        return;
                    }
                }

                //inform the client that hasGateShown is has changed so that marker and limit informer can do their things.
                HasGateShownChangedEvent(this, new MtHL.ThreeParamEventArgs<bool>(HasGateShown, this.ActionClass.ChannelNumber, this.ActionClass.AppName));

            }
           


        }

        #endregion publicMethods

        #region publicMethods_Impedance

        /// <summary> Gets trace Impedance from the trace.</summary>
        public float TraceImpedance
        {
            get
            {
                return (float)parentTrace.TraceImpedance;
            }
        }

        #endregion publicMethods_Impedance
    }
}
