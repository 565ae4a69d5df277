/*
 * Processes one channel's queued action bits and turns them into DSP configuration and sweep
 * commands. Execute moves the parent's ActionFlag bits into LocalAction and handles them in a
 * fixed order: frequency option, lists, indexes, calibration files, TBS tables, stop, hold and
 * start, and post-processing last. Each handled bit is cleared, and every bit still set goes back
 * into ActionFlag in the finally block. Handlers report through a shared SendGenRequired ref flag
 * that they sent configuration, and that flag can trigger a measure start near the end. FreqOption
 * persists across calls, so the device frequency option is read only once per preset cycle.
 */
using System;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using static RalleRa.DspConst;
using System.IO;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing;
using RalleRa.LmParam;
using SEGMENT_SWEEP_CONFIG = RalleRa.DspConst.SEGMENT_SWEEP_CONFIG;

using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.ActionClass.ONEPort
{
    /// <summary>
    /// Holds no action state of its own beyond FreqOption. The flags, busy object, DSP channel and
    /// the builders for lists, indexes and configs all live on parent, and this class only decides
    /// the order in which they are used.
    /// </summary>
    internal class TransmissionReflectionActionClass : IITransmissionReflectionActionClass
    {
        /// <summary>
        /// Reached by every method here. Execute both reads parent's flags and writes them back, so
        /// this reference must not change while Execute runs.
        /// </summary>
        private TransmissionReflectionAction parent;
        /// <summary>
        /// Can be null. The frequency-option block is skipped when it is null, and so is the
        /// SetTDKey call in the query handler.
        /// </summary>
        private IMobius mobius2;

        /// <summary>
        /// Read from mobius2 only while it equals FreqEnum.Unknown, and set back to Unknown after a
        /// preset. The device option is therefore fetched on the first Execute after construction
        /// and again after each preset.
        /// </summary>
        private FreqEnum FreqOption;

        /// <summary>
        /// Stores both references as given, with no checks. Execute later tests mobius2 for null.
        /// </summary>
        public TransmissionReflectionActionClass(TransmissionReflectionAction parent, IMobius mobius2)
        {
            this.parent = parent;
            this.mobius2 = mobius2;
        }

        /// <summary>
        /// Runs one pass over the pending action bits. The action list runs only when
        /// CommandPendingFlag was set. The finally block always runs: it writes unhandled bits
        /// back, releases the busy object, restarts the DSP sweep and clears the channel's
        /// abort-pending state, even after an exception or when no command was pending.
        /// </summary>
        public void Execute()
        {
            MtELWrapper.WriteInfoToEventLog("Entering TRAction.");
            // GetAndClearField empties ActionFlag as it copies the bits. Requests that arrive
            // during this pass therefore collect in ActionFlag, and finally merges the leftover
            // local bits back into it.
            parent.LocalAction.SetMask(parent.ActionFlag.GetAndClearField());
            // Set to true by any handler that sent configuration to the DSP. If still true at the
            // start stage, it makes Execute send a measure start even when no SendStartSweep bit
            // was set.
            bool SendGenRequired = false;

            try
            {
                // Both objects must exist to query the device option and to recompute the
                // frequency limits. Without them the option handling is skipped and the action
                // list still runs.
                if (parent.SysCtrl != null && mobius2 != null)
                {
                    bool FreqOptionSupressed = false;
                    // True only on the call that actually read the option from mobius2. That
                    // limits the limit recomputation below to once per preset cycle.
                    if (FreqOption == FreqEnum.Unknown)
                    {
                        FreqOption = (FreqEnum)mobius2.FrequencyOption;
                        FreqOptionSupressed = true;
                    }


                    // Handles a channel that is not the active one. The system option is switched
                    // to this channel's value just long enough to recompute the limits, then
                    // restored. Steps run in order: set the option, recompute the configuration,
                    // read the limits, adjust the app, restore the option, recompute again.
                    // Reading limits before the first recompute would return the old option's
                    // values.
                    if (FreqOptionSupressed && parent.SysCtrl.ChannelCollection.ActiveChannelNumber != parent.ChannelNumber)
                    {
                        FreqEnum savedFreq = parent.SysCtrl.SystemFreqOption;
                        parent.SysCtrl.SystemFreqOption = FreqOption;
                        ((SystemConfiguration)parent.SysCtrl.Configuration).SetValueBaseOnModelAndOptions();

                        // The validator limits come from the fudge getters and the start/stop
                        // values from the plain source getters. Both are read from the
                        // configuration that was just recomputed for this channel's option.
                        FrequencySweep freqSweep = (FrequencySweep)parent.FreqSweep;
                        freqSweep.StartFrequencyValidator.ValidationSpec.Min = ((SystemConfiguration)parent.SysCtrl.Configuration).GetLowSrcFreqFudge();
                        freqSweep.StopFrequencyValidator.ValidationSpec.Max = ((SystemConfiguration)parent.SysCtrl.Configuration).GetHighSrcFreqFudge();

                        freqSweep.StartFreq = ((SystemConfiguration)parent.SysCtrl.Configuration).GetLowSrcFreq();
                        freqSweep.StopFreq = ((SystemConfiguration)parent.SysCtrl.Configuration).GetHighSrcFreq();

                        //adjust the active application now.  the rest will be adjusted on recall or create.
                        IChannelCollection channels = parent.SysCtrl.ChannelCollection;
                        // Indexed by the channel number cast to int, so the action list must hold
                        // an entry at that position. Only the active application's limits are
                        // adjusted here.
                        ChannelActions channelActions = parent.SysCtrl.ActionCollectionInstance.ChannelActionsList[(int)parent.ChannelNumber];
                        channelActions.ActiveAppActionObj.AdjustMinMaxFreqs(channels[parent.ChannelNumber].MinFreqAllow, channels[parent.ChannelNumber].MaxFreqAllow);

                        // Restores the system-wide option, then recomputes again so the rest of
                        // the system sees values for the original option.
                        parent.SysCtrl.SystemFreqOption = savedFreq;
                        ((SystemConfiguration)parent.SysCtrl.Configuration).SetValueBaseOnModelAndOptions();


                        }


                    // Clearing FreqOption after a preset makes the next Execute read the option
                    // from mobius2 again and repeat the limit adjustment.
                    if (parent.SysCtrl.IsPresetCalled)
                    {
                        FreqOption = FreqEnum.Unknown;
                    }
                }

                ((ActionBusyObject)parent.BusyObject).IsBusy = true;
                // The busy event stays reset for the whole pass, so callers waiting on it block
                // until finally calls Set.
                parent.BusyObject.Busy.Reset();
                // The pending flag is cleared before the handlers run. If another caller sets it
                // again during the pass, every later guarded step is skipped and its bit survives
                // into ActionFlag for the next pass.
                if (parent.CommandPendingFlag)
                {
                    parent.CommandPendingFlag = false;
                    parent.AssignLocalVariables();
                    System.Threading.Thread.Sleep(1);

                    // This bit is only cleared; it triggers no DSP message in this class.
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.LocalPassThru))
                    {
                        parent.LocalAction.SetOff(ActionBitField.Flag.LocalPassThru);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePowerList))
                    {
                        // UpdatePowerList is cleared on success and on failure alike. A failed
                        // update is logged and not retried.
                        try
                        {
                            ((LinearPowerSweep)parent.ChannelComponents.LinearPowerSweep).UpdatePowerList();
                            parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
                        }
                        catch (Exception e)
                        {
                            MtELWrapper.WriteErrorToEventLog("Exception occurred in UpdatePowerList of ActionClass.", e);
                            parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
                        }
                    }

                    // This block does not clear UpdateFreqList itself. Any bit left set here
                    // returns to ActionFlag in finally.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateFreqList))
                    {
                        parent.handleUpdateFreqListAction();
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
                    {
                        parent.handleUpdateRcvrFreqListAction();
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePwrSlopeList))
                    {
                        ((LinearFrequencySweep)parent.ChannelComponents.LinearFrequencySweep).UpdatePowerSlopeList();
                        parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePwrSlopeList);
                    }

                    // A DspException from Stop is ignored only in simulation mode. On hardware it
                    // is rethrown, so SendStopSweep stays set and goes back into ActionFlag.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopSweep))
                    {
                        try
                        {
                            parent.DspChannel.Execute.Stop(STOP_FUNCTION.DEFAULT_STOP);
                        }
                        catch (DspException dspException)
                        {
                            if (!parent.SysCtrl.IsSimulationMode)
                            {
                                throw dspException;
                            }
                        }
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendStopSweep);
                        MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
                    }

                    // The hold is skipped when every bit of SendStopStartSweep is on. In that case
                    // SendHoldSweep stays set for a later pass or for the Qinv hold below.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep) && !parent.LocalAction.AllOn(ActionBitField.Flag.SendStopStartSweep))
                    {
                        parent.DspChannel.Execute.Hold(parent.HoldFunction);
                        // For HOLD_SWEEP and HOLD_INSTANTLY, RF power is turned off unless the
                        // hold setup asks to keep RF on. Other hold functions leave RF as it is.
                        if (parent.HoldFunction == HOLD_FUNCTION.HOLD_SWEEP || parent.HoldFunction == HOLD_FUNCTION.HOLD_INSTANTLY)
                        {
                            if (!parent.SysCtrl.HoldSetup.HoldCondition.RF)
                            {
                                parent.SysCtrl.HandleRFPowerOffState();
                            }
                        }

                        parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                        MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
                    {
                        parent.ClearDataBuffers();
                        parent.LocalAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
                        MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.GetNIOSQuery))
                    {
                        // Copies the controller's query mask so bit _3 can be tested. After the
                        // TdKey is sent, bit _3 is cleared on the controller's own mask, even when
                        // mobius2 is null. GetNIOSQuery is cleared whether or not bit _3 was set.
                        UShortBitFieldClass MyQueryBit = new UShortBitFieldClass(parent.SysCtrl.NiosQueryBit.Mask);
                        if (MyQueryBit.AnyOn(UShortBitFieldClass.Flag._3))
                        {
                            if (mobius2 != null)
                            {
                                MtELWrapper.WriteInfoToEventLog("SetTDKey send");
                                bool JobAccept = false;
                                // JobAccept is passed by ref but not examined afterwards.
                                mobius2.SetTDKey(parent.SysCtrl.TdKey, ref JobAccept);
                            }
                            parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag._3);
                        }
                        parent.LocalAction.SetOff(ActionBitField.Flag.GetNIOSQuery);
                    }

                    // Builds the IF configuration from parent and sends it to the DSP channel in
                    // one step. No SendGenRequired is raised here.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.PerformIFNormalization))
                    {
                        IF_GR_CONFIG config = parent.GetIFGRConfig();
                        parent.DspChannel.Config.SetIfNormalize(config);
                        parent.LocalAction.SetOff(ActionBitField.Flag.PerformIFNormalization);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasTranslationConfig))
                    {
                        parent.handleSendMeasTranslationTableConfigAction(ref SendGenRequired);
                    }

                    // Either SendMeasConfig or SendMeasurementConfig triggers this block. The
                    // handler clears only SendMeasConfig.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasConfig | ActionBitField.Flag.SendMeasurementConfig))
                    {
                        handleSendMeasConfigAction(ref SendGenRequired);
                    }

                    // The segment sweep bit is cleared here and not in the handler.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendSegSweepConfig))
                    {
                        parent.handleSendSegSweepConfigAction(ref SendGenRequired);
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendSegSweepConfig);
                    }

                    // List sweep types, CW-on-list, and a still-pending segment configuration all
                    // take the discrete path. Other sweep types send a regular list and also
                    // update the sweep controller's list.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqList))
                    {
                        if (parent.SweepType == SWEEP_TYPE.SWEEP_LIST ||
                            parent.SweepType == SWEEP_TYPE.SWEEP_LIST_LIN ||
                            parent.SweepType == SWEEP_TYPE.SWEEP_CW_ON_LIST ||
                            parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
                        {
                            handleSendDiscreteFreqListAction(ref SendGenRequired);
                        }
                        else
                        {
                            handleSendFreqListAction(ref SendGenRequired);
                            parent.handleSendSwpControllerFreqListAction();
                        }
                    }

                    // Uses the same split as the list block above, applied to indexes. When the
                    // list block already sent the index, SendFreqIndex is normally off by now.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                    {
                        if (parent.SweepType == SWEEP_TYPE.SWEEP_LIST ||
                            parent.SweepType == SWEEP_TYPE.SWEEP_LIST_LIN ||
                            parent.SweepType == SWEEP_TYPE.SWEEP_CW_ON_LIST ||
                            parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
                        {
                            handleSendDiscreteFreqIndexAction(ref SendGenRequired);
                        }
                        else
                        {
                            parent.handleSendFreqIndexAction(ref SendGenRequired);
                            parent.handleSendSwpControllerFreqIndexAction();
                        }
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ReconfigureDataBuffer))
                    {
                        parent.handleReconfigureDataBufferAction();
                    }

                    // Linear-log frequency sweeps send a power slope list; every other sweep sends
                    // the per-port power list. The index block below uses the same split.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerList))
                    {
                        if (!parent.IsLinearLogFreq())
                        {
                            handleSendPowerListAction(ref SendGenRequired);
                        }
                        else
                        {
                            parent.handleSendPowerSlopeListAction(ref SendGenRequired);
                        }
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
                    {
                        if (!parent.IsLinearLogFreq())
                        {
                            parent.handlePowerIndexAction(ref SendGenRequired);
                        }
                        else
                        {
                            parent.handlePowerSlopeIndexAction(ref SendGenRequired);
                        }
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateTimeList))
                    {
                        parent.handleUpdateTimeListAction();
                    }


                    // Scans the FlatPowerCal folder. Each file name is decoded into a channel and
                    // port, and the config is sent only for displayed channels whose pair is not
                    // yet marked sent. For example, a file that decodes to channel 1, port 2 is
                    // sent once, after which IsAlreadySent[1, 2] is true and later passes skip it.
                    // A name that fails to decode is ignored.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendAllFlatnessCalCoefficient))
                    {
                        SystemPath sysPath = (SystemPath)parent.ISysCtrl.SystemPath;
                        string dir = sysPath.DependenciesFolderPath + "\\FlatPowerCal";
                        int channel = 0;
                        int port = 0;
                        if (Directory.Exists(dir))
                        {
                            string[] fileNames = Directory.GetFiles(dir);
                            for (int fileIndex = 0; fileIndex < fileNames.Length; fileIndex++)
                            {
                                // GetFiles returns full paths, so the text after the last
                                // backslash is the bare file name passed to the decoder.
                                string[] splitName = fileNames[fileIndex].Split(new char[] { '\\' });
                                if (parent.decodePowerCalFileName(splitName[splitName.Length - 1], ref port, ref channel))
                                {
                                    FlatTestPortCalControl FlatTestPortCalCtrl = (FlatTestPortCalControl)parent.Diagnostics.HardwareCal.FlatTestPortCalCtrl;
                                    if (parent.ISysCtrl.ChannelCollection[channel].IsDisplay && FlatTestPortCalCtrl.IsAlreadySent[channel, port] == false)
                                    {
                                        FlatTestPortCalibration cal = (FlatTestPortCalibration)parent.ISysCtrl.ChannelCollection[channel].CurrentApplication.LinearFrequencySweep.PortPowerCollection[(PortNumberEnum)port].FlatTestPort;
                                        // The event is reset before the send so the wait below can
                                        // only end on a completion signalled after this config
                                        // went out.
                                        cal.LoadedCalCompleteEvent.Reset();
                                        // Setting the channel and port first lets StartFunction
                                        // supply the matching DSPPort and DSPChannel for the send.
                                        parent.StartFunction.ChannelEnum = channel;
                                        parent.StartFunction.Port = port;
                                        parent.DspChannel.Config.FlatPowerCalConfig(parent.GetFlatPowerCalConfig(fileNames[fileIndex]), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
                                        MtELWrapper.WriteInfoToEventLog("Send Flat power config in T/R action for channel : " + channel.ToString() + " for port: " + port.ToString() + ".");
                                        // Waits with no timeout: Execute blocks here until other
                                        // code signals that the calibration has loaded.
                                        cal.LoadedCalCompleteEvent.WaitOne();
                                        FlatTestPortCalCtrl.IsAlreadySent[channel, port] = true;
                                    }
                                }
                            }
                        }
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendAllFlatnessCalCoefficient);
                    }

                    // Does the same for the LinearPowerCal folder: decode each file name, send the
                    // config for displayed channels not yet sent, wait for the load, then mark the
                    // pair sent.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendAllLinearCalCoefficient))
                    {
                        SystemPath sysPath = (SystemPath)parent.ISysCtrl.SystemPath;
                        string dir = sysPath.DependenciesFolderPath + "\\LinearPowerCal";
                        int channel = 0;
                        int port = 0;
                        if (Directory.Exists(dir))
                        {
                            string[] fileNames = Directory.GetFiles(dir);
                            for (int fileIndex = 0; fileIndex < fileNames.Length; fileIndex++)
                            {
                                string[] splitName = fileNames[fileIndex].Split(new char[] { '\\' });
                                if (parent.decodePowerCalFileName(splitName[splitName.Length - 1], ref port, ref channel))
                                {
                                    // Reached through ISysCtrl.Diagnostics here, while the
                                    // flatness block uses parent.Diagnostics.
                                    LinearPowerCalControl LinearPowerCalCtrl = (LinearPowerCalControl)parent.ISysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl;
                                    if (parent.ISysCtrl.ChannelCollection[channel].IsDisplay && LinearPowerCalCtrl.IsAlreadySent[channel, port] == false)
                                    {
                                        LinearPowerCal cal = (LinearPowerCal)parent.ISysCtrl.ChannelCollection[channel].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[(PortNumberEnum)port].LinearPowerCal;
                                        cal.LoadedCalCompleteEvent.Reset();
                                        parent.StartFunction.ChannelEnum = channel;
                                        parent.StartFunction.Port = port;
                                        parent.DspChannel.Config.LinearPowerCalConfig(parent.GetLinearPowerCalConfig(fileNames[fileIndex]), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
                                        MtELWrapper.WriteInfoToEventLog("Send Linear power config in T/R action for channel : " + channel.ToString() + " for port: " + port.ToString() + ".");
                                        cal.LoadedCalCompleteEvent.WaitOne();
                                        LinearPowerCalCtrl.IsAlreadySent[channel, port] = true;
                                    }
                                }
                            }
                        }
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendAllLinearCalCoefficient);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendGenChannelConfig))
                    {
                        parent.handleSendGenChannelConfigAction(ref SendGenRequired);
                    }

                    // SendPassThrougMode and SendTriggerSweep are only cleared here; no DSP
                    // message is sent for either.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendPassThrougMode))
                    {
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendPassThrougMode);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
                    {
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendIFGainRangingConfig))
                    {
                        parent.handleSendIFGainRangingConfig(ref SendGenRequired);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.CollectQData))
                    {
                        QDATA_CAL_CONFIG config = parent.GetQdataCalConfig();
                        parent.DspChannel.Config.Collect_QData(config);
                        parent.LocalAction.SetOff(ActionBitField.Flag.CollectQData);
                    }


                    // Runs on every pass whatever the bits are. The DAC list is regenerated and
                    // sent only when the troubleshooting control reports a change, and sending it
                    // also requests a start.
                    if (!parent.CommandPendingFlag)
                    {
                        TSDacListControl TSDacListCtrl = (TSDacListControl)parent.Diagnostics.TroubleShooting.DacListControl;
                        if (TSDacListCtrl.NeedToUpdateDacList())
                        {
                            parent.GenerateDacList(TSDacListCtrl);
                            parent.DspSystemChannel.TbsConfig.DacNumberList(parent.GetDacList());
                            MtELWrapper.WriteInfoToEventLog("Send Dac List to DSP.");
                            SendGenRequired = true;
                        }
                    }
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSWriteLatchInfoConfig))
                    {
                        parent.handleSendTBSWriteLatchInfoConfigAction(ref SendGenRequired);
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSFreqTableConfig))
                    {
                        parent.handleSendTBSFreqTableConfigAction(ref SendGenRequired);
                    }

                    // Each of the three TBS sends below builds its config from parent, sends it on
                    // the system channel, clears its bit and requests a start.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSAllFreqTableConfig))
                    {
                        parent.DspSystemChannel.TbsConfig.AllFrequencyTable(parent.GetAllTBSFreqTableConfig());
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSAllFreqTableConfig);
                        MtELWrapper.WriteInfoToEventLog("Send TBS All Freq Table to DSP.");
                        SendGenRequired = true;
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSInitFreqTableConfig))
                    {
                        parent.DspSystemChannel.TbsConfig.InitFrequencyTable(parent.GetTBSInitFreqTableConfig());
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSInitFreqTableConfig);
                        MtELWrapper.WriteInfoToEventLog("send TBS Init Freq table to DSP.");
                        SendGenRequired = true;
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSALCConfig))
                    {
                        parent.DspSystemChannel.TbsConfig.Alc(parent.GetTBSALCconfig());
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSALCConfig);
                        MtELWrapper.WriteInfoToEventLog("SendTBSAlc config to DSP.");
                        SendGenRequired = true;
                    }

                    // The only action step without a CommandPendingFlag guard, so a requested stop
                    // is sent even after a new command arrives. ABORT_CAL_STATE uses the
                    // single-argument Stop; every other stop function passes 10 as a second
                    // argument.
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopFunction))
                    {
                        if (parent.StopFunction == STOP_FUNCTION.ABORT_CAL_STATE)
                        {
                            parent.DspChannel.Execute.Stop(parent.StopFunction);
                            parent.LocalAction.SetOff(ActionBitField.Flag.DSPStopFunction);
                            MtELWrapper.WriteInfoToEventLog("Send abort cal state.");
                        }
                        else
                        {
                            parent.DspChannel.Execute.Stop(parent.StopFunction, 10);
						    parent.LocalAction.SetOff(ActionBitField.Flag.SendStopFunction);
                            MtELWrapper.WriteInfoToEventLog("Send channel Stop Function");
                        }
                    }

                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendExtAnalogOutConfig))
                    {
                        parent.DspChannel.Config.ExtAnalogOutInputConfig(parent.GetExtAnalogOutConfig());
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendExtAnalogOutConfig);
                    }

                    // Uses the same guard as the hold step: skipped when all SendStopStartSweep
                    // bits are on.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep) && !parent.LocalAction.AllOn(ActionBitField.Flag.SendStopStartSweep))
                    {
                        parent.DspChannel.Execute.UnHold(parent.UnHoldFunction);
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
                        MtELWrapper.WriteInfoToEventLog("SendUnHoldSweep -- Channel.");
                    }

                    // The start stage runs when a start function or start sweep was requested, or
                    // when any handler raised SendGenRequired.
                    if (!parent.CommandPendingFlag)
                    {
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction) ||
                            parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep) ||
                            SendGenRequired)
                        {
                            bool startFunctionSent = false;
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                            {
                                // For inverse calibration a still-pending hold is sent before the
                                // start function. Otherwise the hold could stay queued and be sent
                                // after the start.
                                if (parent.StartFunction.Function == START_FUNCTION.START_INVERSE_CAL)
                                {
                                    // if we are doing Qinv, hold before sending
                                    // START_INVERSE_CAL
                                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
                                    {
                                        parent.DspChannel.Execute.Hold(parent.HoldFunction);
                                        parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                                        MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
                                    }
                                }

                                // Sending the start function also stops the plain measure start
                                // below from being sent in the same pass.
                                parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
                                startFunctionSent = true;
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendStartFunction);
                                MtELWrapper.WriteInfoToEventLog("Send Start Function");
                            }

                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep) || SendGenRequired)
                            {
                                // No measure start goes out during initialization or after a start
                                // function in this pass. In troubleshooting the start function is
                                // reconfigured instead. SendStartSweep is cleared either way, so a
                                // suppressed start is not retried.
                                if (!parent.SysCtrl.InitializationPhase && !startFunctionSent)
                                {
                                    if (parent.SysCtrl.IsInTroubleshootingState)
                                    {
                                        parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
                                    }
                                    else
                                    {
                                        parent.DspChannel.Execute.Start(START_FUNCTION.START_MEASURE_STATE);
                                        MtELWrapper.WriteInfoToEventLog("Channel StartSweep Sent");
                                    }
                                }
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendStartSweep);
                            }
                        }
                    }

                    // This Action should be the last one
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.RegeneratePCFromZero))
                    {
                        lock (parent.ChannelComponents.PostProcessingParam.SynchObject)
                        {
                            // process post processing queue
                            while (parent.ProcessingQueue.Count > 0)
                            {
                                IIPostProcessingControl tempPostProcessing = parent.ProcessingQueue.Dequeue();
                                // Clearing IsAddToProcessingQueue lets the block be queued again
                                // by later changes.
                                tempPostProcessing.IsAddToProcessingQueue = false;
                                if (parent.WaitForRegeneratePC)
                                {
                                    parent.WaitForRegeneratePC = false;
                                }
                                // Reprocesses the whole sweep when the point count dropped below
                                // the last processed index, in continuous hold, or when a full
                                // regeneration was requested. Example: Datapoints 101 and
                                // LastProcessedIndex 150 gives Execute(0, 100). Datapoints 201 and
                                // LastProcessedIndex 50, in a non-continuous hold with no full
                                // request, gives Execute(0, 50) in the else branch.
                                if ((parent.Datapoints < tempPostProcessing.LastProcessedIndex) ||
                                    (parent.ISysCtrl.HoldSetup[parent.ChannelNumber].Function == HoldFunctionEnum.CONTINUOUS) ||
                                    (parent.RegenerateWholeSweep == true))
                                {
                                    // Hardware Leveling Hold Bug : PostProcessing.FinalDataSweepCount 
                                    // keeps increasing when hold in middle of hardware leveling cal.
                                    if (parent.ISysCtrl.HoldSetup[parent.ChannelNumber].Function == HoldFunctionEnum.UNTIL_SWEEP)
                                    {
                                        parent.ChannelComponents.PostProcessingParam.FinalDataSweepCount = -1;
                                    }
                                    // Marks time-domain blocks to transform before executing, so a
                                    // regenerated trace includes its time-domain result.
                                    SetPerformTDIfNeedTo(tempPostProcessing);
                                    tempPostProcessing.Execute(0, parent.Datapoints - 1);
                                    if (parent.AnyTraceInGroupDelay())
                                    {
                                        // Restarting Sweep bcoz of Group Delay
                                        // then we don't need to regenerate and send post processing
                                        // once again.  Just need to set the ChannelAction
                                        // to regenerate for the next time
                                        parent.SendRestartSweepAction(false);
                                    }
                                }
                                else
                                {
                                    // only one measurement is processed in one sweep in CW mode
                                    if (parent.AnyTraceInGroupDelay())
                                    {
                                        // Restarting Sweep bcoz of Group Delay
                                        // then we don't need to regenerate and send post processing
                                        // once again.  Just need to set the ChannelAction
                                        // to regenerate for the next time
                                        parent.SendRestartSweepAction(false);
                                    }
                                    else
                                    {

                                        tempPostProcessing.Execute(0, tempPostProcessing.LastProcessedIndex);
                                    }
                                }
                            }
                        }
                        // Cleared even when the queue was empty, so a full-regeneration request is
                        // consumed by any pass that reaches this step.
                        parent.RegenerateWholeSweep = false;
                        parent.LocalAction.SetOff(ActionBitField.Flag.RegeneratePCFromZero);
                        MtELWrapper.WriteInfoToEventLog("RegeneratePCFromZero");
                    }

                    // Only cleared; nothing else depends on this bit in this class.
                    if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
                    {
                        parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the error and rethrows it. finally still restores the flags and the busy
                // state before the exception leaves Execute.
                MtELWrapper.WriteErrorToEventLog("Error in Execute of Transmission.", e);
                throw e;
            }
            finally
            {
                MtELWrapper.WriteInfoToEventLog("About to exit TRAction.");
                // Handled in finally, so the averaging reset is requested even when the action
                // list threw or was skipped.
                if (parent.LocalAction.AnyOn(ActionBitField.Flag.ResetAvgCount))
                {
                    ((SParameterProcessing)parent.ChannelComponents.ApplicationConfiguration.Averaging).SetNeedToResetAvgCount();
                    parent.LocalAction.SetOff(ActionBitField.Flag.ResetAvgCount);
                    
                }
                //assign values back for actions that we are not sucessful in handling.
                parent.ActionFlag.SetMask(parent.LocalAction.GetAndClearField());
                ((ActionBusyObject)parent.BusyObject).IsBusy = false;
                // Signalled only after leftover bits are back in ActionFlag, so a caller woken
                // here sees every request still outstanding.
                parent.BusyObject.Busy.Set();
                // StartSweep is called on every exit, including after an exception and when no
                // command was pending.
                parent.DspChannel.StartSweep();
                MtELWrapper.WriteInfoToEventLog("Exiting TRAction.");

                Channel channel = (Channel)parent.ISysCtrl.ChannelCollection[parent.ChannelNumber];
                channel.ClearAbortPending();
            }
        }
        /// <summary>
        /// Queues the bit that carries the new point count for the current sweep type. Linear
        /// frequency sweeps queue the general channel config, and both segment types queue the
        /// segment config. Other sweep types set nothing. The bit is acted on at the next Execute.
        /// </summary>
        public void setApplicationNumPoints()
        {
            if (parent.SweepType == SWEEP_TYPE.LINEAR_FREQ_SWEEP)
            {
                if (!parent.LocalAction.AllOn(ActionBitField.Flag.SendGenChannelConfig))
                {
                    parent.LocalAction.SetOn(ActionBitField.Flag.SendGenChannelConfig);//not for CW mode
                }
            }
            else if (parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_COUPLED || parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_UNCOUPLED)
            {
                if (!parent.LocalAction.AllOn(ActionBitField.Flag.SendSegSweepConfig))
                {
                    parent.LocalAction.SetOn(ActionBitField.Flag.SendSegSweepConfig);
                }
            }
        }

        #region helper functions used in Execute()

        /// <summary>
        /// Sets PerformTD on the time-domain object tied to a start-trace block, or on a
        /// time-domain block itself, but only where the transform is applied. Other block types are
        /// left untouched.
        /// </summary>
        private void SetPerformTDIfNeedTo(IIPostProcessingControl temp)
        {
            if (temp is StartTracePostProcessingBlock)
            {
                IIParentTrace ParentTrace = ((StartTracePostProcessingBlock)temp).ParentTrace;
                if (ParentTrace.TimeDomain.IsApply)
                {
                    TimeDomain td = ParentTrace.TimeDomain as TimeDomain;
                    if (!td.PerformTD)
                    {
                        // Set TD to perform TD Transformation in
                        // the next process...
                        // Did this only in StartTrace to simplify the calculation
                        // There will not be any effect if TD is set to OFF
                        td.PerformTD = true;
                    }
                }
            }
            else if (temp is TimeDomain)
            {
                TimeDomain td = temp as TimeDomain;
                if (td.IsApply && !td.PerformTD)
                {
                    // Set TD to perform TD Transformation in
                    // the next process...
                    td.PerformTD = true;
                }
            }
        }

        /// <summary>
        /// Builds the slope power list for the given port and sends it to that port's DSP port. It
        /// neither changes SendStart nor clears any bit.
        /// </summary>
        public void handleSendPowerSlopeListActionWorker(ref bool SendStart, ref PortPower temp)
        {
            POWER_LIST list = parent.GetPowerSlopeList(temp.PortNum);
            parent.DspChannel.Config.PowerList(list, ActionHelper.GetDSPPort(temp.PortNum));
        }
        #endregion

        #region helper action that handle configuration without sending messages do the the DSP, which is used in Execute().
        /// <summary>
        /// Sends the power list for each port flagged NeedToSendPowerList and clears that per-port
        /// flag. After all ports it clears SendPowerList. A list error is logged and rethrown.
        /// </summary>
        private void handleSendPowerListAction(ref bool SendStart)
        {
            try
            {
                foreach (IPowerSweepPortPower item in parent.ChannelComponents.PowerSweepPortPowerCollection)
                {
                    PowerSweepPortPower PowerSweepPortPowerItem = (PowerSweepPortPower)item;
                    if (PowerSweepPortPowerItem.NeedToSendPowerList)
                    {
                        POWER_LIST list = parent.GetPowerList(PowerSweepPortPowerItem.PortNum);
                        parent.DspChannel.Config.PowerList(list, ActionHelper.GetDSPPort(PowerSweepPortPowerItem.PortNum));
                        MtELWrapper.WriteInfoToEventLog("Send PowerList for " + PowerSweepPortPowerItem.PortNum.ToString());
                        PowerSweepPortPowerItem.NeedToSendPowerList = false;
                    }
                }
                parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerList);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerList", e);
                throw e;
            }
            finally
            {
                try
                {
                    // Pending power indexes are sent in the same step, per port flagged
                    // NeedToSendPowerIndex. Execute's SendPowerIndex block then finds the bit
                    // already cleared.
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
                    {
                        foreach (IPowerSweepPortPower item in parent.ChannelComponents.PowerSweepPortPowerCollection)
                        {
                            PowerSweepPortPower PowerSweepPortPowerItem = (PowerSweepPortPower)item;
                            if (PowerSweepPortPowerItem.NeedToSendPowerIndex)
                            {
                                POWER_INDEX index = parent.GetPowerIndex(PowerSweepPortPowerItem.PortNum);
                                parent.DspChannel.Config.PowerIndex(index, ActionHelper.GetDSPPort(PowerSweepPortPowerItem.PortNum));
                                MtELWrapper.WriteInfoToEventLog("Send PowerIndexList for " + PowerSweepPortPowerItem.PortNum.ToString());
                                PowerSweepPortPowerItem.NeedToSendPowerIndex = false;
                            }
                        }
                        parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerIndex);
                    }

                    // Set in finally. An index error is only logged and does not stop the start
                    // request.
                    SendStart = true;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in GetPowerIndex : " + e.Message);
                }
            }
        }

        /// <summary>
        /// Records the current frequency list in LastSendFreqList. Only for the ONEPort DspConfig
        /// does it save the list, recompute samples per point from the segment or measurement
        /// config, and send the discrete index. SendFreqList is cleared and a start requested for
        /// any config type. Errors are logged and rethrown.
        /// </summary>
        private void handleSendDiscreteFreqListAction(ref bool SendStart)
        {
            try
            {
                if (parent.LastSendFreqList == null)
                {
                    parent.LastSendFreqList = new System.Collections.Generic.List<double>();
                }

                System.Collections.Generic.List<double> CurrentFreqList = parent.ChannelComponents.FrequencyList;
                // Count minus one is added back below, so the size passed on is the list count; an
                // empty list gives 0.
                int FreqListCount = CurrentFreqList.Count - 1;
                HelperFunctions.ComputeNewListSize(FreqListCount + 1, parent.LastSendFreqList, 20.0);
                ActionHelper.CopyList(parent.LastSendFreqList, CurrentFreqList);

                if (parent.DspChannel.Config is Mobius_USB_Interface_ONEPort.DspConfig)
                {
                    FREQ_LIST list = parent.GetFrequencyList();
                    FREQ_INDEX index = parent.GetFrequencyIndex();
                    ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).SaveFreqList(list);
                    if (parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_COUPLED || parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_UNCOUPLED)
                    {
                        SEGMENT_SWEEP_CONFIG config = parent.GetSegmentSweepConfig();
                        ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).UpdateSegSweepSamplesPerPoint(config, index, list);
                    }
                    else
                    {
                        MEAS_CONFIG config = parent.GetMeasConfig();
                        ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).UpdateLinearSweepSamplesPerPoint(config, index, list);
                    }
                    // With SendFreqIndex pending, the index handler sends the index and also
                    // clears that bit. Otherwise the index goes out directly.
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                    {
                        handleSendDiscreteFreqIndexAction(ref SendStart);
                    }
                    else
                    {
                        ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).DiscreteFrequencyIndex(index);
                    }
                }

                parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqList);
                MtELWrapper.WriteInfoToEventLog("Send DiscreteFreqlist");

                SendStart = true;


            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetDiscreteFrequencyList", e);
                throw e;
            }

        }

        /// <summary>
        /// Same bookkeeping as the discrete list, for linear sweeps. Samples per point always come
        /// from the measurement config. It then sends either the index through parent's handler,
        /// the full list, or the index alone.
        /// </summary>
        private void handleSendFreqListAction(ref bool SendStart)
        {
            try
            {
                if (parent.LastSendFreqList == null)
                {
                    parent.LastSendFreqList = new System.Collections.Generic.List<double>();
                }

                System.Collections.Generic.List<double> CurrentFreqList = parent.ChannelComponents.FrequencyList;
                int FreqListCount = CurrentFreqList.Count - 1;
                HelperFunctions.ComputeNewListSize(FreqListCount + 1, parent.LastSendFreqList, 20.0);
                ActionHelper.CopyList(parent.LastSendFreqList, CurrentFreqList);

                if (parent.DspChannel.Config is Mobius_USB_Interface_ONEPort.DspConfig)
                {
                    FREQ_LIST list = parent.GetFrequencyList();
                    ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).SaveFreqList(list);
                    MEAS_CONFIG config = parent.GetMeasConfig();
                    FREQ_INDEX index = parent.GetFrequencyIndex();
                    ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).UpdateLinearSweepSamplesPerPoint(config, index, list);
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                    {
                        parent.handleSendFreqIndexAction(ref SendStart);
                    }
                    else if (index.Attr.CwMode == 0)
                    {
                        parent.DspChannel.Config.FrequencyList(list);
                    }
                    else
                    {
                        parent.DspChannel.Config.FrequencyIndex(index);
                    }
                }
                parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqList);
                MtELWrapper.WriteInfoToEventLog("Send Freqlist");

                SendStart = true;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList", e);
                throw e;
            }

        }

        /// <summary>
        /// Saves the index and, for segment sweeps, recomputes samples per point before sending the
        /// discrete index. Errors are logged and not rethrown, so SendFreqIndex stays set, returns
        /// to ActionFlag, and no start is requested.
        /// </summary>
        private void handleSendDiscreteFreqIndexAction(ref bool SendStart)
        {
            try
            {
                FREQ_INDEX index = parent.GetFrequencyIndex();
                FREQ_LIST list = parent.GetFrequencyList();
                if (parent.DspChannel.Config is Mobius_USB_Interface_ONEPort.DspConfig)
                {
                    ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).SaveFreqIndexes(index);
                    if (parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_COUPLED || parent.SweepType == SWEEP_TYPE.SWEEP_SEGMENT_UNCOUPLED)
                    {
                        SEGMENT_SWEEP_CONFIG config = parent.GetSegmentSweepConfig();
                        ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).UpdateSegSweepSamplesPerPoint(config, index, list);
                    }
                    ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).DiscreteFrequencyIndex(index);
                }
                parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqIndex);
                MtELWrapper.WriteInfoToEventLog("SendDiscreteFreqIndex to DSP");
                SendStart = true;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending discrete freq index.", e);
            }

        }

        /// <summary>
        /// Sends the measurement config. For non-segment sweeps it recomputes samples per point
        /// only while a list or index send is still pending. Only SendMeasConfig is cleared. Errors
        /// are logged and swallowed, leaving the bits for the next pass and SendStart unchanged.
        /// </summary>
        private void handleSendMeasConfigAction(ref bool SendStart)
        {
            try
            {
                MEAS_CONFIG config = parent.GetMeasConfig();
                parent.DspChannel.Config.ChannelMeasurement(config);
                FREQ_INDEX index = parent.GetFrequencyIndex();
                FREQ_LIST list = parent.GetFrequencyList();
                if (parent.SweepType != SWEEP_TYPE.SWEEP_SEGMENT_COUPLED && parent.SweepType != SWEEP_TYPE.SWEEP_SEGMENT_UNCOUPLED)
                {
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqList | ActionBitField.Flag.SendFreqIndex))
                    {
                        ((Mobius_USB_Interface_ONEPort.DspConfig)parent.DspChannel.Config).UpdateLinearSweepSamplesPerPoint(config, index, list);
                    }
                }
                parent.LocalAction.SetOff(ActionBitField.Flag.SendMeasConfig);
                MtELWrapper.WriteInfoToEventLog("Send MeasConfig");
                SendStart = true;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in sending measurement config.ex", e);
            }
        }


        #endregion //helper action that handle configuration without sending messages do the the DSP, which is used in Execute().
    }
}
