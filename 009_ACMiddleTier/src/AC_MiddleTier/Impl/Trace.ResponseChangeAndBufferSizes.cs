/*
 * Handles changes to a trace's graph format, display state, coupling flags and measured response,
 * and resizes its per-point buffers when the point count changes. Setting GraphType checks the new
 * format against installed options, time domain, pulse mode, point count and sweep mode. It then
 * drops formatted memory recalls that no longer match, swaps the final data buffer, and passes the
 * format on to group delay, differential AM-PM, scaling, limits and event subscribers. Response
 * changes are recorded by RequestResponseChange and applied by ProcessingPendingSParameterChanges
 * through SetResponseInternal, which picks one of the trace's response objects, queues processing
 * and raises ResponseEvent.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal partial class Trace: ITrace, ISerializable, IIParentTrace, IDisposable
    {
        /// <summary>
        /// The setter does all its work inside try, but the finally block runs in every case. Even
        /// when the value is unchanged or a check throws, GraphTypeConversion, Scaling,
        /// LimitController and GraphTypeEvent receive graphType, and a remote commit may be forced.
        /// If a check throws, graphType still holds the old format, so those listeners are re-sent
        /// the old value.
        /// </summary>
        public MTEnum.GraphTypeEnum GraphType
        {
            set
            {
                try
                {
                    if (value != graphType)
                    {
                        // When Configuration is null the option 45 check is skipped, and
                        // differential AM-PM is not rejected here.
                        if (SystemControl.Instance.Configuration != null)
                        {
                            if ((value == MTEnum.GraphTypeEnum.DIFFERENTIAL_AMPM && !SystemControl.Instance.Configuration.OptionsAvailable.PALinearizerTool_045))
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.GeneralVNAException,"Differential AM-PM not allowed without option45.","Option 45 not Installed.");
                            }
                        }

                        // recalledIsaffected becomes true if any memory setup holds a formatted
                        // recall. needToTurnOffRecalled becomes true only if at least one of those
                        // recalls was stored under a graph type other than the new one.
                        bool recalledIsaffected = false;
                        bool needToTurnOffRecalled = false;

                        var memoryTraceSetups = MemoryConfiguration.MemorySetup;
                        foreach (var memValue in memoryTraceSetups)
                        {
                            ITraceMemory tmem = memValue.Value;
                            if (CheckIfFormattedRecall(memValue.Key))
                            {
                                recalledIsaffected = true;
                                
                                // A recall made under a different format no longer matches the
                                // trace, so that memory is marked not recalled and its stored
                                // trace invalid. This happens before the validation below, so a
                                // request rejected later still leaves these flags cleared.
                                if (value != tmem.MemoryFormattedRecalledGraphType)
                                {
                                    tmem.MemoryFormattedRecalled = false;
                                    ((TraceMemory) tmem).IsMemValidTraceMem = false;
                                    needToTurnOffRecalled = true;
                                }
                            }
                        }
                        // Both branches clear the trace-level MemoryFormattedRecalled under the
                        // same condition. When a memory trace is required, this only happens while
                        // MemoryTraceAvailable is true, and the client is also told with an
                        // information message. When a memory trace is required but not available,
                        // only the per-memory flags above are cleared.
                        if (HelperFunctions.RequireMemoryTrace(ViewTraceMode))
                        {
                            if (MemoryTraceAvailable) 
                            {
                                if (recalledIsaffected) 
                                {
                                    if (needToTurnOffRecalled) 
                                    {
                                        SystemControl.Instance.InformClientOfDisplayMessage(
                                            "Formatted memory trace will be gone.", MTEnum.DisplayInfoType.Information);

                                        MemoryFormattedRecalled = false;
                                    }
                                }
                            }
                            
                        }
                        else
                        {
                            if (recalledIsaffected)
                            {
                                if (needToTurnOffRecalled)
                                {
                                    MemoryFormattedRecalled = false;
                                }
                            }
                        }

                        ((TraceMemoryConfiguration) MemoryConfiguration).ConfigureMemoryAvailable();

                        // Group delay is rejected when time domain is applied in a non-frequency
                        // mode, when the pulse mode does not allow it, when there are fewer than
                        // two points, or in either power sweep mode.
                        if (value == MTEnum.GraphTypeEnum.GROUP_DELAY)
                        {
                            if (this.TimeDomainIsApply && TimeDomain.DomainType != MTEnum.TDModeEnum.FREQ)
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Group delay not allowed with time domain.", "Not Allowed at this time.");
                            }
                            if (!GroupDelayValidInPulseMode())
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Group delay not allowed with current Pulse Mode.", "Not Allowed at this time.");
                            }

                            // Group delay is a difference between neighbouring points. With
                            // numPoints 1 there is no neighbour, so the request fails with a step
                            // size message.
                            if (numPoints <= 1)
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "StepSize too large.", "Not Allowed at this time.");
                            }
                            if (this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepMode ||
                                this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Group delay not allowed in power sweep.", "Not Allowed at this time.");
                            }
                        }

                        // spcGrpDelayAndHold is set when the trace enters or leaves group delay,
                        // or smoothing is on, while the channel's hold is ON. This setter only
                        // ever sets it to true; the flag later chooses how the memory trace is
                        // announced to the graph conversion.
                        if (graphType == MTEnum.GraphTypeEnum.GROUP_DELAY || value == MTEnum.GraphTypeEnum.GROUP_DELAY || Smoothing.IsOn)
                        {
                            if (SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].Hold.Function == MTEnum.HoldFunctionEnum.ON)
                            {
                                spcGrpDelayAndHold = true;
                            }
                        }

                        // Circular graph types cannot be combined with an eye diagram measurement.
                        if (CheckIsCircularGraph(value) && EyeDiagramOn)
                        {
                            throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Circular graph types not supported for an eye diagram measurement.", "Not Allowed at this time.");
                        }

                        // Differential AM-PM needs at least two points and CW power sweep
                        // (IsPowerSweepMode), and the current pulse mode must allow it. Unlike
                        // group delay, IsPowerSweepSweptFreq alone is not enough.
                        if (value == MTEnum.GraphTypeEnum.DIFFERENTIAL_AMPM)
                        {
                            if (numPoints <= 1)
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException,"StepSize too large.","Not Allowed at this time.");
                            }
                            if (!this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Differential AM-PM  is allowed only in CW Power Sweep.", "Not Allowed at this time.");
                            }
                            if (!DifferentialAMPMValidInPulseMode())
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Differential AM-PM not allowed with current Pulse Mode.", "Not Allowed at this time.");
                            }
                        }

                        // This is the same hold check as for group delay, applied to differential
                        // AM-PM entry or exit.
                        if (graphType == MTEnum.GraphTypeEnum.DIFFERENTIAL_AMPM || value == MTEnum.GraphTypeEnum.DIFFERENTIAL_AMPM || Smoothing.IsOn)
                        {
                            if (SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].Hold.Function == MTEnum.HoldFunctionEnum.ON)
                            {
                                spcGrpDelayAndHold = true;
                            }
                        }
                        
                        // The new format is stored only after every check has passed. Everything
                        // below, and the finally block, sees the new value.
                        graphType = value;

                        // The final data target alternates between the two buffers on each
                        // accepted change. For example, Buff1 becomes Buff0 and FinalData points
                        // to FinalDataBuffers[0], and any other id becomes Buff1 with
                        // FinalDataBuffers[1]. During receiver calibration, or while it is being
                        // set up, the active buffer is left unchanged.
                        if (!this.ActionClass.ChannelComponents.RcvrCalModule.InRcvrCalState && !this.ActionClass.ChannelComponents.RcvrCalModule.InSettingUpForRcvrCal)
                        {
                            if (CurrentBuffId == MTEnum.TraceBuffEnum.Buff1)
                            {
                                CurrentBuffId = MTEnum.TraceBuffEnum.Buff0;
                                GraphTypeConversion.FinalData = FinalDataBuffers[0];
                            }
                            else
                            {
                                CurrentBuffId = MTEnum.TraceBuffEnum.Buff1;
                                GraphTypeConversion.FinalData = FinalDataBuffers[1];
                            }
                        }

                        // Three cases are possible. If hold affected group delay or differential
                        // AM-PM, the start-based call is used. In preset, recall or
                        // initialization, or in remote with hold OFF, the memory trace is
                        // announced as false. Otherwise it is announced as true.
                        if (spcGrpDelayAndHold)
                        {
                            InformGraphConversionOfMemoryTraceUsingStart(true);
                        }
                        else if (SystemControl.Instance.IsInPresetState ||
                                 SystemControl.Instance.InRecallState || 
                                 SystemControl.Instance.InitializationPhase ||
                                 (SystemControl.Instance.GpibInRemote &&
                                  SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].Hold
                                      .Function == MTEnum.HoldFunctionEnum.OFF))
                        {
                            InformGraphConversionOfMemoryTrace(false);
                        }
                        else
                        {
                            InformGraphConversionOfMemoryTrace(true);
                        }

                        ((AC_MiddleTier.Impl.PostProcessing.GroupDelay) GroupDelay).SetGroupDelayMode(graphType);
                        ((AC_MiddleTier.Impl.PostProcessing.DifferentialAmPm) DiffAmPm).SetDiffAmPmMode(graphType);

                        // When the time domain option is present and a gate is shown, the gate is
                        // flagged for recalculation under the new format.
                        if (TimeDomainOptionsAvailable)
                        {
                            if (TimeDomain.HasGateShown)
                            {
                                CalculateTDGate = true;
                            }
                        }

                        // Only the post-processor that matches the new format is told to recompute
                        // for the current point count.
                        if (graphType == MTEnum.GraphTypeEnum.GROUP_DELAY)
                        {
                            ((AC_MiddleTier.Impl.PostProcessing.GroupDelay) GroupDelay).NumPointsChanged();
                        }
                        if (graphType == MTEnum.GraphTypeEnum.DIFFERENTIAL_AMPM)
                        {
                            ((AC_MiddleTier.Impl.PostProcessing.DifferentialAmPm) DiffAmPm).NumPointsChanged();
                        }
                        
                        ((LimitController) this.LimitController).UpdateLimits();
                    }
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vne)
                {
                    // Both handlers rethrow, so every failure reaches the caller after the finally
                    // block has updated listeners.
                    throw vne;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    GraphTypeConversion.GraphType = graphType;

                    if (GraphTypeEvent != null)
                    {
                        GraphTypeEvent(this, new ThreeParamEventArgs<MTEnum.GraphTypeEnum>(graphType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }

                    ((Scaling) this.Scaling).TraceGraphType = graphType;
                    this.LimitController.GraphType = graphType;

                    // In remote mode the channel is committed at once, except while its RF
                    // calibrator is in calibration state.
                    if (SystemControl.Instance.GpibInRemote &&
                        !(SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection.RFCalibrator.InRFCalState))
                    {
                        SystemControl.Instance.ForceCommit(this.ActionClass.ChannelNumber);
                    }
                }
            }
            get { return graphType; }
        }
        /// <summary>
        /// Gets/Sets the display state for a trace to be on or off.
        /// </summary>
        /// <returns>true if the trace is set on.</returns>
        public bool IsDisplay
        {
            get
            {
                return isDisplay;
            }
            // When display turns on and the channel is on hold with an S-parameter response, the
            // held data is copied back and the channel's S-parameter processing is queued. The
            // MFGC subscription is updated for both on and off, but only when the value changes.
            set
            {
                if (value != isDisplay)
                {
                    if (value)
                    {
                        if (AssignBufferIfInHold())
                        {
                            ((SystemControl)SysCtrl).PostProcessingCollection[ActionClass.ChannelNumber].ProcessingAppObjects[ActionClass.AppName].SParameter.AddToProcessQueue(false);
                        }
                    }
                    if (MFGC != null)
                    {
                        ((AC_MiddleTier.Impl.PostProcessing.MFGC) MFGC).DetermineIfNeedToSubscribeToEOS(value);
                    }
                }

                // isDisplay is stored even when unchanged, and the IMD view sync below runs on
                // every set.
                isDisplay = value;
                if (ActionClass.ChannelComponents != null)
                {
                    // When an IMD view exists, both IMD setups for this trace number are kept
                    // equal to the display state. IsTouched is only ever set to true here and is
                    // never cleared.
                    if (SystemControl.Instance.IMDViewObjectCreated)
                    {
                        if (ActionClass.ChannelComponents.IMDViewSetup.ResponseSetups[traceNum].IsDisplay != value)
                        {
                            ActionClass.ChannelComponents.IMDViewSetup.ResponseSetups[traceNum].IsDisplay = value;
                            ActionClass.ChannelComponents.DefineIMDViewSetup.ResponseSetups[traceNum].IsDisplay =
                                value;
                            if (value) 
                            {
                                ActionClass.ChannelComponents.IMDViewSetup.ResponseSetups[traceNum].IsTouched =
                                    value;
                                ActionClass.ChannelComponents.DefineIMDViewSetup.ResponseSetups[traceNum]
                                    .IsTouched = value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Set the trace coupling group value and informs the client.
        /// </summary>
        /// <returns>The GraphFormatCouplingGroupType</returns>
        public MTEnum.GraphFormatCouplingGroup TraceCouplingGroup
        {
            get
            {
                return this.traceCouplingGroup;
            }
            // The value is stored and TraceCouplingGroupChangeEvent is raised on every set, even
            // when the value is unchanged.
            set 
            {
                this.traceCouplingGroup = value;
                if (TraceCouplingGroupChangeEvent != null)
                {
                    TraceCouplingGroupChangeEvent(this, new OneParamEventArg<MTEnum.GraphFormatCouplingGroup>(value));
                }
            }
        }
        /// <summary>
        /// Set the clear couple information.
        /// </summary>
        /// <returns>Clear Couple information</returns>
        public bool ClearCoupledInfo
        {
            get
            {
                return this.clearCoupledInfo;
            }
            // Unlike TraceCouplingGroup, the event is raised only when the value actually changes.
            set 
            {
                if (value != clearCoupledInfo)
                {
                    clearCoupledInfo = value;
                    if (ClearCoupledInfoChangeEvent != null)
                    {
                        ClearCoupledInfoChangeEvent(this, new OneParamEventArg<bool>(clearCoupledInfo));
                    }
                }
            }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// Get and set TimeDomain post processing object
        /// </summary>
        public ITimeDomain TimeDomain
        {
            // Without time domain option 002 the result depends on phase. Outside initialization,
            // it throws in remote mode when not recalling, and returns null otherwise. During
            // initialization the field is returned as is. Callers must handle null.
            get
            {
                if (!SystemControl.Instance.Configuration.OptionsAvailable.TimeDomain_002)
                {
                    if ((SystemControl.Instance.InitializationPhase == false))
                    {
                        if ((SystemControl.Instance.GpibInRemote == true) && (SystemControl.Instance.InRecallState == false))
                        {
                            throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.GeneralVNAException, "Option 2 Not Installed.",
                                                                                      "Not Installed.");
                        }
                        return null;
                    }
                }
                return timeDomain;
            }
            internal set
            {
                timeDomain = value;
            }
        }
        /// <summary>
        /// Gated by option 002 in the same way as TimeDomain, with the same null and exception
        /// cases.
        /// </summary>
        public ITimeDomainEquationEditor TimeDomainEquationEditor
        {
            get
            {
                if (!SystemControl.Instance.Configuration.OptionsAvailable.TimeDomain_002)
                {
                    if ((SystemControl.Instance.InitializationPhase == false))
                    {
                        if ((SystemControl.Instance.GpibInRemote == true) && (SystemControl.Instance.InRecallState == false))
                        {
                            throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.GeneralVNAException, "Option 2 Not Installed.",
                                                                                      "Not Installed.");
                        }
                        return null;
                    }
                }
                return timeDomainEquationEditor;
            }
            set
            {
                timeDomainEquationEditor = value;
            }
        }
        /// <summary>
        /// Get and set Secondary Match Correction post processing object
        /// </summary>
        public ITimeDomain SecondaryMatchCorr
        {
            get
            {
                return secondaryMatchCorr;
            }
            internal set
            {
                secondaryMatchCorr = value;
            }
        }

        public MTEnum.TraceEnum TraceNum
        {
            get { return traceNum; }
            internal set { traceNum = value; }
        }

        /// <summary>
        /// The first read with no response set defaults the trace to S11 and stores it, so later
        /// reads and the cast in AssignBufferIfInHold see a non-null object.
        /// </summary>
        public IResponse Response
        {
            get
            {
                // Most created scenario.
                if (response == null)
                {
                    response = S11;
                }
                return response;
            }
            internal set { response = value; }
        }

        /// <summary>
        /// This is the requested response type. SetResponseInternal may rewrite it to S11 when a
        /// higher port S-parameter is not usable.
        /// </summary>
        public MTEnum.ResponseEnum ResponseType { 
            get
            {
                return _responseType;
            }

            set
            {  
                _responseType = value;           
            }
        }

        /// <summary>
        /// This flag is true from RequestResponseChange until ProcessingPendingSParameterChanges
        /// has applied the request. SetResponseInternal's finally block reads it to decide whether
        /// to queue processing.
        /// </summary>
        public bool ResponseChanged
        {
            get
            {
                return _responseChanged;
            }
            set
            {
                _responseChanged = value;
            }
        }

        /// <summary>
        /// Returns true only when a pending request was applied. The flag is cleared after
        /// SetResponseInternal returns, so its finally block still sees true. If
        /// SetResponseInternal throws, the flag stays true and the exception propagates.
        /// </summary>
        public bool ProcessingPendingSParameterChanges()
        {
            bool ret = false;
            if (ResponseChanged)
            {
                SetResponseInternal();
                ResponseChanged = false;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// During initialization the change is applied without touching the channel. Otherwise it
        /// is applied only for a new type, or always for SINGLE_MIX, after channel post-processing
        /// is aborted and has finished. The same non-mixed type outside initialization applies
        /// nothing, but the bit mask and power sweep steps below still run.
        /// </summary>
        public void SetResponse(MTEnum.ResponseEnum responseType)
        {
            if (SystemControl.Instance.InitializationPhase)
            {
                ConsolidateResponseChange(responseType);
            }
            else if ((responseType != Response.ParamName) || (responseType == MTEnum.ResponseEnum.SINGLE_MIX))
            {

                Channel chan = (Channel)(SystemControl.Instance.ChannelCollection[ActionClass.ChannelNumber]);
                chan.AbortPostProcessingAndWait();

                ConsolidateResponseChange(responseType);
            }

            // The mixed mode bit mask is computed only when it is still empty, so an existing mask
            // is kept.
            if ((responseType == MTEnum.ResponseEnum.SINGLE_MIX) && MixedMode.IsBitMaskEmpty())
            {
                MixedMode.CalculateBitMask();
            }

            // In a power sweep, outside initialization, the port power collection is told to
            // inform the client after the response change.
            if (!SystemControl.Instance.InitializationPhase && 
                SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].CurrentApplication.SweepType ==
                MTEnum.SweepTypeEnum.Power && Helper.GetPowerSweepPortCollection() != null)
            {
               ((PowerSweepPortPowerCollection)Helper.GetPowerSweepPortCollection()).InformClientOfUpdateEvent();
            }
        }

         /// <summary>
         /// Records the request and applies it at once, so the caller does not wait for a later
         /// pending-change pass.
         /// </summary>
         private void ConsolidateResponseChange(MTEnum.ResponseEnum responseType)
        {
            RequestResponseChange(responseType);
            ProcessingPendingSParameterChanges();
        }

        private void RequestResponseChange(MTEnum.ResponseEnum responseType)
        {
            this.ResponseType = responseType;
            this.ResponseChanged = true;
        }

        /// <summary>
        /// The trace impedance is updated only when the channel has an impedance transformation
        /// that is applied.
        /// </summary>
        private void SetTraceImpedanceBaseOnMixImpedanceIfNeedTo()
        {
            if (ActionClass != null)
            {
                 IIApplicationAccessPoint chanAppObj = ActionClass.ChannelComponents;
                if (chanAppObj != null)
                {
                    if ((chanAppObj.ImpedanceTransformation != null) &&
                        (chanAppObj.ImpedanceTransformation.IsApply))
                    {
                        ((AC_MiddleTier.Impl.PostProcessing.ImpedanceTransformation)chanAppObj.ImpedanceTransformation).SetTraceImpedance(this);
                    }
                }
            }
        }

        /// <summary>
        /// Only the Pulse measurement type restricts responses: both analog inputs and both mean
        /// optical power responses are rejected. Every response is valid in other measurement
        /// types.
        /// </summary>
        private bool ResponseValidInPulse(MTEnum.ResponseEnum r)
        {
            bool ret = true;

            switch (((Channel)(SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber])).ApplicationMeasurementType)
            {
                case MTEnum.ApplicationMeasurementEnum.Pulse:
                    if ((r == MTEnum.ResponseEnum.ANALOG_IN1) ||
                        (r == MTEnum.ResponseEnum.ANALOG_IN2) ||
                        (r == MTEnum.ResponseEnum.ReferenceAndTestMeanOpticalPower) ||
                        (r == MTEnum.ResponseEnum.ReferenceAndTestMeanOpticalPower2))
                    {
                        ret = false;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Does nothing unless ResponseType differs from the current response, or is SINGLE_MIX. In
        /// that case the finally block and ResponseEvent are skipped as well.
        /// </summary>
        public void SetResponseInternal()
        {
            if ((ResponseType != Response.ParamName) || (ResponseType == MTEnum.ResponseEnum.SINGLE_MIX))
            {
                try
                {
                    AC_MiddleTierPublic.INoiseFigureCollection nfCollection = actionClass.ChannelComponents.NoiseFigureCollection;
                    // This test uses the enum's declared order: every value above S22 up to and
                    // including S44 falls back to S11. The fallback applies unless an external
                    // ports test set is on, or the differential noise figure option is present
                    // with a Differential DUT configuration.
                    if ((ResponseType > MTEnum.ResponseEnum.S22)
                        && (ResponseType <= MTEnum.ResponseEnum.S44)
                        )
                    {
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (!((SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048) &&
                                (nfCollection != null) &&
                                (nfCollection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.Differential)))
                            {
                                ResponseType = MTEnum.ResponseEnum.S11;
                            }
                        }
                    }
                    // The pulse check runs after the S11 fallback, so a fallen-back request is
                    // validated as S11.
                    if (!ResponseValidInPulse(ResponseType))
                    {
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Not Allowed in Pulse.", "Not Allowed.");
                    }                        
                    // In Noise measurement the field response still holds the old response here,
                    // so SetTraceModeForNoiseFigure compares the new type with the response being
                    // replaced.
                    switch (((Channel)(SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber])).ApplicationMeasurementType)
                    {
                        case MTEnum.ApplicationMeasurementEnum.Noise:
                            SetTraceModeForNoiseFigure(ResponseType, response);
                            break;
                    }                        
                    // Each enum value maps to the trace's own response object. Values not listed
                    // leave Response unchanged, and NOISE_POWER is accepted only in Noise
                    // measurement.
                    switch (ResponseType)
                    {
                        case MTEnum.ResponseEnum.S11:
                            Response = S11;
                            break;
                        case MTEnum.ResponseEnum.S12:
                            Response = S12;
                            break;
                        case MTEnum.ResponseEnum.S21:
                            Response = S21;
                            break;
                        case MTEnum.ResponseEnum.S22:
                            Response = S22;
                            break;
                        case MTEnum.ResponseEnum.USER_DEFINE:
                            Response = UserDefine;
                            break;
                        case MTEnum.ResponseEnum.ANALOG_IN1:
                            Response = ExternalAnalog1;
                            break;
                        case MTEnum.ResponseEnum.ANALOG_IN2:
                            Response = ExternalAnalog2;
                            break;
                        case MTEnum.ResponseEnum.ReferenceAndTestMeanOpticalPower:
                            Response = MeanOpticalPower1;
                            break;
                        case MTEnum.ResponseEnum.ReferenceAndTestMeanOpticalPower2:
                            Response = MeanOpticalPower2;
                            break;                        
                        case MTEnum.ResponseEnum.S13:
                            Response = S13;
                            break;
                        case MTEnum.ResponseEnum.S23:
                            Response = S23;
                            break;
                        case MTEnum.ResponseEnum.S31:                            
                            Response = S31;
                            break;
                        case MTEnum.ResponseEnum.S32:                            
                            Response = S32;
                            break;
                        case MTEnum.ResponseEnum.S33:                            
                            Response = S33;
                            break;
                        case MTEnum.ResponseEnum.S14:                            
                            Response = S14;
                            break;
                        case MTEnum.ResponseEnum.S24:                            
                            Response = S24;
                            break;
                        case MTEnum.ResponseEnum.S34:
                            Response = S34;
                            break;
                        case MTEnum.ResponseEnum.S41:                            
                            Response = S41;
                            break;
                        case MTEnum.ResponseEnum.S42:                            
                            Response = S42;
                            break;
                        case MTEnum.ResponseEnum.S43:                            
                            Response = S43;
                            break;
                        case MTEnum.ResponseEnum.S44:
                            Response = S44;
                            break;
                        case MTEnum.ResponseEnum.SINGLE_MIX:
                            Response = MixedModeResponse;
                            break;
                        case MTEnum.ResponseEnum.NOISE_POWER:
                            Channel chan = (Channel)(SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber]);
                            if (chan.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Noise)
                            {
                                Response = NoisePower;
                            }
                            else
                            {
                                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.AC_VNAInvalidArgumentException, "Not allowed outside of Noise Figure measurement mode.","NoisePower Response");
                            }            
                            break;
                    }                    
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ae)
                {
                    throw ae;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // This block runs even when a check above threw. When reached through
                    // ProcessingPendingSParameterChanges, the flag is true and the processing
                    // steps run. A direct call with the flag false only raises ResponseEvent.
                    if (ResponseChanged)
                    {                     
                        // A mixed mode response needs mixed mode calibration set up for this
                        // trace, except during initialization.
                        if ((Response.ParamName == MTEnum.ResponseEnum.SINGLE_MIX) && !SystemControl.Instance.InitializationPhase)
                        {
                            ActionClass.ChannelComponents.BaseCalModule.PerformMixedModeInit((int) traceNum);
                        }
                        // Noise measurement trims S-parameter jobs from the head of the queue.
                        // Other types queue the channel's S-parameter processing instead.
                        if (((Channel)(SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber])).ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.Noise)
                        {
                            CheckForSParameterPRocessingInNoiseFigure();
                        }
                        else
                        {
                            ((SystemControl)SysCtrl).PostProcessingCollection[ActionClass.ChannelNumber].ProcessingAppObjects[ActionClass.AppName].SParameter.AddToProcessQueue(false);
                        }                                       
                        AssignBufferIfInHold();

                        if (!SystemControl.Instance.InitializationPhase)
                        {
                            SetTraceImpedanceBaseOnMixImpedanceIfNeedTo();
                            // An error in the time domain impulse width or rise time calculation
                            // is written to the event log and not rethrown, so the response change
                            // still completes.
                            try
                            {
                                if (TimeDomain != null)
                                {
                                    ((AC_MiddleTier.Impl.PostProcessing.TimeDomain) TimeDomain).CalculateImpulseWidthOrRiseTime();
                                }
                            }
                            catch (Exception ex)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception caught in SetResponseInternal when calling to calculation TD impulse width and rise time.", ex);
                            }
                        }
                        // The DSP measurement translation flag is set before SettingChanges, so
                        // the change carries the new response configuration.
                        this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                        this.ActionClass.SettingChanges();
                    }

                    // The event carries ResponseType, which may be S11 after the fallback above,
                    // not the type the caller asked for.
                    if (ResponseEvent != null)
                    {
                        ResponseEvent(this, new ThreeParamEventArgs<MTEnum.ResponseEnum>(ResponseType, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
                    }
                }
            }
        }

        /// <summary>
        /// Removes SParameterProcessing items from the front of the channel queue and stops at the
        /// first item of any other type. For example, [SParam, SParam, X, SParam] becomes [X,
        /// SParam]. An empty queue is left as is.
        /// </summary>
        private void CheckForSParameterPRocessingInNoiseFigure()
        {
            if (ActionClass.ProcessingQueue.Count > 0)
            {
                // Only perform this if there are protions waiting to be processed.
                int numWaitingProcesses = ActionClass.ProcessingQueue.Count;
                bool OnlyNoiseFigureObjects = true;
                do
                {
                    IIPostProcessingControl p = ActionClass.ProcessingQueue.Peek();
                    if (p is SParameterProcessing)
                    {
                        ActionClass.ProcessingQueue.Dequeue();
                    }
                    else
                    {
                        OnlyNoiseFigureObjects = false;
                    }
                    numWaitingProcesses = ActionClass.ProcessingQueue.Count;
                } while ((numWaitingProcesses > 0) && (OnlyNoiseFigureObjects != false));
            }
        }

        /// <summary>
        /// Every S-parameter type switches the view to DATA. For any other new type, the view
        /// switches to DATA and the memory trace becomes unavailable only if the old response was
        /// an S-parameter. Otherwise the view mode is left unchanged.
        /// </summary>
        private void SetTraceModeForNoiseFigure(MTEnum.ResponseEnum newResponseType, IResponse oldResponse)
        {
            switch (newResponseType)
            {
                case MTEnum.ResponseEnum.S11:
                case MTEnum.ResponseEnum.S12:
                case MTEnum.ResponseEnum.S21:
                case MTEnum.ResponseEnum.S22:
                case MTEnum.ResponseEnum.S23:
                case MTEnum.ResponseEnum.S24:
                case MTEnum.ResponseEnum.S13:
                case MTEnum.ResponseEnum.S14:
                case MTEnum.ResponseEnum.S31:
                case MTEnum.ResponseEnum.S32:
                case MTEnum.ResponseEnum.S33:
                case MTEnum.ResponseEnum.S34:
                case MTEnum.ResponseEnum.S41:
                case MTEnum.ResponseEnum.S42:
                case MTEnum.ResponseEnum.S43:
                case MTEnum.ResponseEnum.S44:
                    SetTraceModeAsData();
                    break;
                default:
                    if (oldResponse is SParameter)
                    {
                        SetTraceModeAsData();
                        MemoryTraceAvailable = false;
                    }
                    break;
            }
        }

        private void SetTraceModeAsData()
        {
            ViewTraceMode = MTEnum.ViewTraceEnum.DATA;
        }

        /// <summary>
        /// Only this trace's channel hold state is checked. When it is on hold and the response is an
        /// S-parameter, the held input is copied to the original buffer. Returns true only when
        /// that copy was made.
        /// </summary>
        private bool AssignBufferIfInHold()
        {
            bool ret = false;
            if (SystemControl.Instance.HoldSetup[this.ActionClass.ChannelNumber].Function == MTEnum.HoldFunctionEnum.ON)
            {
                if ((Response is SParameter))
                {
                    ret = true;
                    // InOutData is filled from the S-parameter's data buffer first, then the
                    // trace's input buffer is copied to the original buffer. The held data thus
                    // becomes the base for later processing.
                    ActionHelper.CopyList<FloatComplex>(InOutData, ((SParameter)response).PostProcessDataInterface.DataBuffer);
                    TraceBuffers.CopyFromTo(MTEnum.TraceDataBuffEnum.InputBuff, MTEnum.TraceDataBuffEnum.OriginalBuff);
                }
            }
            return ret;
        }

        /// <summary>
        /// The usage is derived on each read from the current graph format, so it follows GraphType
        /// changes without separate state.
        /// </summary>
        public MTEnum.DataUsage TraceDataUsage
        {
            get
            {
                return HelperFunctions.GetDataUsagePerGraphType(this.GraphType);
            }
        }

        /// <summary>
        /// Most members here read ActionClass.ChannelNumber, AppName or ChannelComponents without a
        /// null check. Only SetTraceImpedanceBaseOnMixImpedanceIfNeedTo tests it for null.
        /// </summary>
        public IIActionClass ActionClass
        {
            get
            {
                return actionClass;
            }
            set
            {
                actionClass = value;
            }
        }

        /// <summary>
        /// The memory buffers are resized to the new point count.
        /// </summary>
        private void ConfigureMemoryInOutBuffSize(int points)
        {
            MemoryBuffers.SetNumPoint(points);            
        }
        /// <summary>
        /// The gate buffer grows by appending the complex value 1.0 and shrinks by removing from
        /// the end. For example, Count 201 with points 401 appends 200 entries, and points 101
        /// removes indices 101 to 200. Counts are read again inside the lock before changing the
        /// list.
        /// </summary>
        private void ConfigureGateInOutBuffSize(int points)
        {   
            if (points > GateRawBuf.Count)
            {
                lock (GateRawBuf)
                {
                    int extraPoints = points - GateRawBuf.Count;
                    FloatComplex val = new FloatComplex(1.0f);
                    for (int i = 0; i < extraPoints; i++)
                    {
                        GateRawBuf.Add(val);
                    }
                }
            }
            if (points < GateRawBuf.Count)
            {
                lock (GateRawBuf)
                {
                    int extraPoints = GateRawBuf.Count - points;
                    int index = points;
                    GateRawBuf.RemoveRange(index, extraPoints);
                    // Capacity is trimmed only when the helper asks for it. Capacity is then set
                    // equal to Count, so the list holds no spare slots.
                    if (HelperFunctions.CallTrimExcess(GateRawBuf))
                    {
                        GateRawBuf.TrimExcess();
                        GateRawBuf.Capacity = GateRawBuf.Count;
                    }
                }
            }
        }
        /// <summary>
        /// The user-defined, analog and optical responses are resized to the raw point count. The
        /// buffers after MFGC use displayPoints only while MFGC is on. The time domain time list
        /// follows the raw count only when MFGC is off and the option is present.
        /// </summary>
        private void ConfigureInOutBuffSize(int points, int displayPoints)
        {
            this.UserDefine.DataInterface.NumPoints = points;
            this.ExternalAnalog1.DataInterface.NumPoints = points;
            this.ExternalAnalog2.DataInterface.NumPoints = points;
            ((IResponse)this.MeanOpticalPower1).DataInterface.NumPoints = points;
            ((IResponse)this.MeanOpticalPower2).DataInterface.NumPoints = points;

            TraceBuffers.SetNumPointBeforeMFGC(points);
            if ((MFGC != null) && (MFGC.IsOn == true))
            {
                TraceBuffers.SetNumPointAfterMFGC(displayPoints);
            }
            else
            {
                TraceBuffers.SetNumPointAfterMFGC(points);
                if (TimeDomainOptionsAvailable)
                {
                    ((AC_MiddleTier.Impl.PostProcessing.TimeDomainRange)this.TimeDomain.RangeSetup).ReconfigureTimeListSize(points);
                }
            }

            // Each equation editor subset buffer is also resized to the raw count, but only when
            // the equation editor is the intra-trace calculation and subset buffers exist.
            if ((this.IntraTrace.CalculationToUse == MTEnum.TraceMathSourceCalculation.EquationEditor) &&
                (this.EquationEditorParser.SubsetDataBuffer != null))
            {
                foreach (var bufPair in this.EquationEditorParser.SubsetDataBuffer)
                {
                    TraceBuffers.SetNumPoints(points, bufPair.Value);
                }
            }
        }
        /// <summary>
        /// Only the user-defined response and both trace buffer stages are resized, all to points.
        /// The analog, optical, time domain and equation editor buffers are not touched here.
        /// </summary>
        private void ConfigureInOutBuffSizeForVesuvius(int points, int displayPoints)
        {
            this.UserDefine.DataInterface.NumPoints = points;
            TraceBuffers.SetNumPointBeforeMFGC(points);
            TraceBuffers.SetNumPointAfterMFGC(points);
        }

        #region Class Creation
        internal void CleanUpObjects()
        {
        }
        #endregion
    }
}
