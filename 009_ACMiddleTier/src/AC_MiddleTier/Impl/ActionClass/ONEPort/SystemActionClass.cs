/*
 * Turns the system-level flags in an ActionBitField into commands for the DSP channels, clears
 * each flag once it is handled, and writes an event-log entry for most steps.
 * PerformPowerUpSelfTest and PerformActionInitializationPhase handle the start-up sequence; the
 * second ends by setting parent.SendInit. PerformAction handles normal running and checks
 * parent.CommandPendingFlag again before almost every step, so any flag it skips stays set for a
 * later call. Private builders turn SysCtrl, Diagnostics and trigger settings into DSP structs.
 * The HandleActionStart* methods start calibrations and self-tests, mostly on DSP channel 0, then
 * flag the active channel for reconfiguration where needed.
 */
using System;
using System.Collections.Generic;
using RalleRa;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;
using AC_IntCommonInterfaces;
using static AC_MiddleTierPublic.MTEnum;

using Mobius_USB_Interface;
using Mobius_USB_Interface_ONEPort;


namespace AC_MiddleTier.Impl.ActionClass.ONEPort
{
    /// <summary>
    /// Carries out system-wide actions for the ONEPort hardware. Every state it reads or changes
    /// lives on the owning SystemAction, so this class keeps no flags of its own.
    /// </summary>
    internal class SystemActionClass : IISystemActionClass
    {
        /// <summary>
        /// Owning SystemAction. It supplies the DSP channel, the start, stop and hold functions,
        /// the pending-command flag and the LocalAction flags that several handlers clear.
        /// </summary>
        private SystemAction parent;
        /// <summary>
        /// USB interface handed in by the constructor and kept for the life of the object.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2;
        private IIApplicationAccessPoint channelComponents;

        /// <summary>
        /// Starts with parent.InPwrUpSelfTest cleared, so a new instance does not report a
        /// self-test as running before one has been sent.
        /// </summary>
        public SystemActionClass(SystemAction parent, Mobius_USB_Interface.IMobius mobius2)
        {
            this.parent = parent;
            this.mobius2 = mobius2;

            parent.InPwrUpSelfTest = false;
        }

        public void PerformPowerUpSelfTest(ref ActionBitField localAction)
        {
            // Acts only when a start function is pending and it is the power-up self-test. Any
            // other start function is left for the general phases to handle.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction) && (parent.StartFunction.Function == RalleRa.DspConst.START_FUNCTION.START_POWERUP_SELFTEST))
            {
                // A pending stop is sent before the self-test start, so the DSP is stopped before
                // the test begins.
                if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
                {
                    parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                    localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                    MtELWrapper.WriteInfoToEventLog("Send System Stop");
                }
                // Status and sub-status for the generic start come from the SelfTest diagnostics
                // object. They are always sent to channel A, whichever channel is active.
                GenericStart<DspConst.START_FUNCTION, DspConst.HARDWARE_MODULE_TYPE> genericStart = ((SelfTest)parent.Diagnostics.SelfTest).GenericStart;
                parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)ChannelEnum.eChannelA).Execute.StartGeneric(genericStart.Status, genericStart.SubStatus);

                MtELWrapper.WriteInfoToEventLog("Start power up self-test send.");
                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Power Up Start Function");
                // The in-self-test marker is cleared as soon as the start has been sent, not when
                // the test finishes.
                parent.InPwrUpSelfTest = false;
            }
        }
        /// <summary>
        /// Startup pass over the flags. Some flags here are cleared without any DSP call
        /// (PwrDutAut, HardwareConfig, ApplyHwCalConfig, StartSweep), so PerformAction will not act
        /// on them afterwards.
        /// </summary>
        public void PerformActionInitializationPhase(ref ActionBitField localAction)
        {
            if (localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
            {
                localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
            {
                parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Stop");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
            {
                // Passes true, so every channel marked active also gets its measurement config
                // queued. PerformAction may suppress this while a hold or unhold is pending.
                HandleActionActiveChannels(true);
                localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Active Chan Config");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
            {
                // GetSystemMeasConfig builds the whole struct from current settings each time.
                // Nothing is cached between sends.
                parent.DspChannel.Config.SystemMeasurement(GetSystemMeasConfig());

                localAction.SetOff(ActionBitField.Flag.SendSystemConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Measure Config");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
            {
                localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Hardware");
            }
            // handleUpdateRcvrFreqListAction clears the flag on parent.LocalAction itself, so this
            // block does not clear localAction directly.
            if (localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
            {
                handleUpdateRcvrFreqListAction();
            }
            // The apply-hardware-cal flag is only consumed when no command is pending; otherwise
            // it stays set for PerformAction.
            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
                {
                    localAction.SetOff(ActionBitField.Flag.SendApplyHwCalConfig);
                    MtELWrapper.WriteInfoToEventLog("Send Apply HwCal Config");
                }
            }

            // Hold and unhold use the function values stored on the parent. Both are sent if both
            // flags are set, hold first.
            if (localAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
            {
                parent.DspChannel.Execute.Hold(parent.HoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Hold");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep))
            {
                parent.DspChannel.Execute.UnHold(parent.UnHoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
            {
                parent.DspChannel.Execute.Trigger();
                localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
            {
                parent.DspChannel.Config.InstrumentSettingConfig(parent.GetInstrumentSettingConfig());

                localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);
                MtELWrapper.WriteInfoToEventLog("Send System InstrumentSetting Config.");
            }
            // ConfigureStartFunction on the parent sends the start using the stored function and
            // hardware-cal type.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
            {
                parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Start Function");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                // ABORT_CAL_STATE is sent without the extra argument. Every other stop function is
                // sent with 10 as a second argument.
                if (parent.StopFunction == DspConst.STOP_FUNCTION.ABORT_CAL_STATE)
                {
                    parent.DspChannel.Execute.Stop(parent.StopFunction);
                    localAction.SetOff(ActionBitField.Flag.DSPStopFunction);
                }
                else
                {
                    parent.DspChannel.Execute.Stop(parent.StopFunction,10);
                    localAction.SetOff(ActionBitField.Flag.SendStopFunction);
                }
                MtELWrapper.WriteInfoToEventLog("Send System Stop Function");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
            {
                localAction.SetOff(ActionBitField.Flag.SendStartSweep);
            }
            
            // Marks initialisation as sent whether or not any flag was set.
            parent.SendInit = true;

        }

        /// <summary>
        /// Main action pass. Each block re-reads CommandPendingFlag, so if a command becomes
        /// pending partway through, the remaining blocks are skipped and their flags survive until
        /// the next call. Blocks run in a fixed order: stop, limits, DUT power, stop sweep,
        /// settings, loaded cals, channels, cal coefficients, configs, reference, trigger,
        /// firmware, then start.
        /// </summary>
        public void PerformAction(ref ActionBitField localAction)
        {
            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
                {
                    DspConst.STOP_FUNCTION stopFunction = parent.StopFunction;
                    switch (stopFunction)
                    {
                        // Saving the 10 MHz DAC sends the chosen DAC number instead of a stop
                        // command.
                        case DspConst.STOP_FUNCTION.STOP_FOR_SAVE_10MHZ_DAC_STATE:
                            {
                                
                                // The DAC number comes from the manual 10 MHz calibration settings
                                // and is cast to Int32 for the DSP call.
                                Int32 dacSelected = (Int32)((HardwareCal)parent.Diagnostics.HardwareCal).TenMHzCal.ManualCal.DacNumber;
                                parent.DspChannel.Execute.Save10MHzDacNum(dacSelected);
                                break;
                            }
                        default:
                            {
                                // When aborting is not allowed, no stop is sent, but the flag
                                // below is still cleared, so the request is dropped instead of
                                // retried.
                                if (!parent.AbortNotAllowed)
                                    parent.DspChannel.Execute.Stop(parent.StopFunction);
                                break;
                            }
                    }
                    localAction.SetOff(ActionBitField.Flag.SendStopFunction);
                    // The follow-up logging and power-cal abort run only when the stop was
                    // allowed. ABORT_CAL_STATE also tells the power calibration to abort.
                    if (!parent.AbortNotAllowed)
                    {
                        switch (parent.StopFunction)
                        {
                            case DspConst.STOP_FUNCTION.ABORT_IF_CAL_STATE:
                                MtELWrapper.WriteInfoToEventLog("Send System StopFunction,IF cal aborted.");
                                break;
                            case DspConst.STOP_FUNCTION.ABORT_CAL_STATE:
                                HandleAbortPowerCal();
                                break;
                            case DspConst.STOP_FUNCTION.STOP_TRIGGER_SELFTEST:
                                MtELWrapper.WriteErrorToEventLog("Send Stop Trigger SelfTest.");
                                break;
                            case DspConst.STOP_FUNCTION.ABORT_TS_SRC_LVL_DAC_SWEEP:
                                MtELWrapper.WriteInfoToEventLog("Send abort ts src lvl dac sweep.");
                                break;
                            case DspConst.STOP_FUNCTION.STOP_FOR_ABORT_10MHZ_DAC_STATE:
                                MtELWrapper.WriteInfoToEventLog("Send out of 10MHz manual cal state.");
                                break;
                            case DspConst.STOP_FUNCTION.STOP_FOR_SAVE_10MHZ_DAC_STATE:
                                MtELWrapper.WriteInfoToEventLog("Send save 10MHz Dac Num.");
                                break;
                            default:
                                MtELWrapper.WriteInfoToEventLog("Send System StopFunction");
                                break;
                        }
                    }
                }
            }


            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendLimitResult))
                {
                    parent.DspChannel.Config.AuxIOConfig(parent.GetLimitResult());
                    localAction.SetOff(ActionBitField.Flag.SendLimitResult);
                }
            }


            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
                {
                    // A true DutAut hold condition turns DUT/AUT power on, holding all channels.
                    // Otherwise DUT/AUT power is turned off.
                    if (parent.SysCtrl.HoldSetup.HoldCondition.DutAut == true)
                    {
                        parent.DspChannel.Execute.PowerResetDutAut(DspConst.DUT_AUT_FUNCTION.DUT_AUT_ON_HOLD_ALL_CHANNELS);
                    }
                    else
                    {
                        parent.DspChannel.Execute.PowerResetDutAut(DspConst.DUT_AUT_FUNCTION.DUT_AUT_OFF);
                    }
                    localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                    MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
                {
                    parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                    localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                    MtELWrapper.WriteInfoToEventLog("Send System Stop");
                    // Writes a trace line as well as the event-log entry, so stop sweeps also show
                    // up in debug trace output.
                    System.Diagnostics.Trace.WriteLine("SystemAction::StopSweep");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
                {
                    parent.DspChannel.Config.InstrumentSettingConfig(parent.GetInstrumentSettingConfig());

                    localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);
                    MtELWrapper.WriteInfoToEventLog("Send System InstrumentSetting Config.");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendLoadedHardwareCalConfig))
                {

                    // The calibration named by CurrentLoadCal decides which stored loaded-cal data
                    // is sent. Names not listed send nothing, but the flag is still cleared.
                    HardwareCal calNew = (HardwareCal)parent.Diagnostics.HardwareCal;
                    switch (calNew.CurrentLoadCal.CurrentCalName)
                    {
                        case HardwareCalEnum.eTrigInternalCal:
                            parent.DspChannel.Config.LoadedAlcOffsetCal(
                                ((AlcCal)parent.Diagnostics.HardwareCal.AlcCal).AlcOffsetLoadedCalSetup);
                            break;
                        case HardwareCalEnum.eAlcCal:
                        case HardwareCalEnum.eModularBBAlcCal:
                            // Starts with the standard ALC cal and module type; the modular BB
                            // case switches both.
                            DspConst.ALC_CAL_MODULE_TYPE moduleType = DspConst.ALC_CAL_MODULE_TYPE.ALC_CAL_VS;
                            IAlcCal alcCal = parent.Diagnostics.HardwareCal.AlcCal;
                            if (calNew.CurrentLoadCal.CurrentCalName == HardwareCalEnum.eModularBBAlcCal)
                            {
                                moduleType = DspConst.ALC_CAL_MODULE_TYPE.ALC_CAL_MOD_BB;
                                alcCal = parent.Diagnostics.HardwareCal.ModularBBAlcCal;
                            }
                            // The port index from CurrentLoadCal selects the entry in AlcCalPorts
                            // and is also cast to the DSP port type.
                            if (calNew.CurrentLoadCal.FreqType == DspConst.FREQ_TYPE.LOW_FREQ)
                            {
                                parent.DspChannel.Config.LoadedAlcCal(((AlcPort)alcCal.AlcCalPorts[calNew.CurrentLoadCal.Port]).HighBandLoadedCal,
                                (DspConst.PORT_NUM_TYPE)calNew.CurrentLoadCal.Port, calNew.CurrentLoadCal.FreqType, moduleType);
                            }
                            else
                            {
                                parent.DspChannel.Config.LoadedAlcCal(((AlcPort)alcCal.AlcCalPorts[calNew.CurrentLoadCal.Port]).LowBandLoadedCal,
                                    (DspConst.PORT_NUM_TYPE)calNew.CurrentLoadCal.Port, calNew.CurrentLoadCal.FreqType, moduleType);
                            }
                            break;
                        case HardwareCalEnum.eAnalogInCal:
                            parent.DspChannel.Config.LoadedAnalogInCal(
                                ((AnalogInCal)parent.Diagnostics.HardwareCal.AnalogInCal).LoadedCalSetup);
                            break;
                        case HardwareCalEnum.eLoCal:
                        case HardwareCalEnum.eModularBBLoCal:
                            // The LO cal data always comes from the internal source entry, except
                            // for the modular BB case.
                            DspConst.LO_CAL_STRUCT loCalStruct = ((LoCal)parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.eInternal]).HighLoadedCal;
                            if (calNew.CurrentLoadCal.FreqType == DspConst.FREQ_TYPE.LOW_FREQ)
                            {
                                loCalStruct = ((LoCal)parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.eInternal]).HighLoadedCal;
                            }
                            else
                            {
                                loCalStruct = ((LoCal)parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.eInternal]).LowLoadedCal;
                            }
                            // The module type sent to the DSP tells standard LO cal apart from
                            // modular BB LO cal.
                            DspConst.LO_CAL_MODULE_TYPE mboardType=DspConst.LO_CAL_MODULE_TYPE.LO_CAL_VS;
                            if (calNew.CurrentLoadCal.CurrentCalName == HardwareCalEnum.eModularBBLoCal)
                            {
                                mboardType = DspConst.LO_CAL_MODULE_TYPE.LO_CAL_MOD_BB;
                                loCalStruct = ((LoCal)parent.Diagnostics.HardwareCal.ModularBBLoCal).HighLoadedCal;
                            }
                            parent.DspChannel.Config.LoadedLOPowerCal(loCalStruct, calNew.CurrentLoadCal.FreqType,mboardType);
                            break;
                        case HardwareCalEnum.ePretuneCal:
                            parent.DspChannel.Config.LoadedPretuneCal(((SourceCal)parent.Diagnostics.HardwareCal.SourceCal).LoadedCalSetup);
                            break;
                        case HardwareCalEnum.e10MHzCal:
                            parent.DspChannel.Execute.LoadedTenMHzCal(
                                ((TenMHzCal)parent.Diagnostics.HardwareCal.TenMHzCal).LoadedCalSetup);
                            break;
                        case HardwareCalEnum.eSQMPowerCal:
                            // SQM power cal data is taken from the internal source entry.
                            var loadStruct = ((SQMPowerCal)parent.Diagnostics.HardwareCal.SQMPowerCals[IntSrcEnum.eInternal]).LoadedCal;
                            parent.DspChannel.Config.LoadedSqmPowerCal(loadStruct);
                            break;
                    }
                    localAction.SetOff(ActionBitField.Flag.SendLoadedHardwareCalConfig);
                    MtELWrapper.WriteInfoToEventLog("Send Loaded Cal.");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
                {
                    // Checks this action's own flags for a pending hold or unhold.
                    Boolean performSweeps = localAction.AnyOn(ActionBitField.Flag.SendHoldSweep | ActionBitField.Flag.SendUnHoldSweep);
                    Boolean activeChannelHold = false;

                    ChannelEnum channelNumberName = parent.SysCtrl.ChannelCollection.ActiveChannelNumber;
                    // Also checks whether the active channel's own action has a hold or unhold
                    // pending.
                    IIActionClass iiAction = parent.SysCtrl.ActionCollectionInstance[channelNumberName].ActiveAppActionObj;
                    if (iiAction != null)
                    {
                        activeChannelHold = iiAction.ActionFlag.AnyOn(ActionBitField.Flag.SendHoldSweep | ActionBitField.Flag.SendUnHoldSweep);
                    }

                    // Measurement configs are pushed only if neither has a hold or unhold pending.
                    // For example, a pending SendHoldSweep on either one sends the active-channel
                    // config alone.
                    Boolean notHoldOrUnhold = !performSweeps && !activeChannelHold;
                    HandleActionActiveChannels(notHoldOrUnhold);
                    localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                    MtELWrapper.WriteInfoToEventLog("Send System Active Chan.");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendFlatnessCalCoefficient))
                {
                    SystemPath syspath = (SystemPath)parent.SysCtrl.SystemPath;
                    // The file path is built from the start function's channel and port enum
                    // names. Channel eChannelA gives
                    // DependenciesFolderPath\FlatPowerCal\eChannelA_<port name>FlatnessCal.xml.
                    string fileFullPath = syspath.DependenciesFolderPath + "\\FlatPowerCal\\" +
                        Convert.ToString((ChannelEnum)parent.StartFunction.ChannelEnum) + "_" +
                        Convert.ToString((PortNumberEnum)parent.StartFunction.Port) + "FlatnessCal.xml";

                    // The coefficients are loaded from that file by the parent and sent for the
                    // start function's DSP port and channel.
                    parent.DspChannel.Config.FlatPowerCalConfig(parent.GetFlatPowerCalConfig(fileFullPath), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
                    localAction.SetOff(ActionBitField.Flag.SendFlatnessCalCoefficient);
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendLinearCalCoefficient))
                {
                    SystemPath syspath = (SystemPath)parent.SysCtrl.SystemPath;
                    // Same naming scheme as the flatness cal, but under LinearPowerCal and ending
                    // in LinearCal.xml.
                    string fileFullPath = syspath.DependenciesFolderPath + "\\LinearPowerCal\\" +
                        Convert.ToString((ChannelEnum)parent.StartFunction.ChannelEnum) + "_" +
                        Convert.ToString((PortNumberEnum)parent.StartFunction.Port) + "LinearCal.xml";

                    parent.DspChannel.Config.LinearPowerCalConfig(parent.GetLinearPowerCalConfig(fileFullPath), parent.StartFunction.DSPPort, parent.StartFunction.DSPChannel);
                    localAction.SetOff(ActionBitField.Flag.SendLinearCalCoefficient);
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
                {
                    ClearDataBuffers();
                    localAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
                    MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
                {
                    // After the measurement config is sent, the DSP config's external trigger is
                    // set to 0.
                    parent.DspChannel.Config.SystemMeasurement(GetSystemMeasConfig());

                    localAction.SetOff(ActionBitField.Flag.SendSystemConfig);
                    MtELWrapper.WriteInfoToEventLog("Send System Meas. Config");

                    ((DspConfig)parent.DspChannel.Config).SetExternalTrigger(0);
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
                {
                    // The hardware config struct is built by the parent at send time.
                    parent.DspChannel.Config.SystemHardware(parent.GetHwConfig());

                    localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);
                    MtELWrapper.WriteInfoToEventLog("Send System Hardware");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
                {
                    // Clears its own flag on parent.LocalAction, including when it fails.
                    handleUpdateRcvrFreqListAction();
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
                {
                    // Sends the apply-hardware-cal settings built by the parent.
                    parent.DspChannel.Config.ApplyHardwareCal(parent.GetApplyHwConfig());

                    localAction.SetOff(ActionBitField.Flag.SendApplyHwCalConfig);
                    MtELWrapper.WriteInfoToEventLog("Send Apply HwCal Config");
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendTenMhzReference))
                {
                    // Clears SendTenMhzReference itself, after possibly changing
                    // SysCtrl.TenMHzRefConnection to match what the hardware reports.
                    handleFrequencyReferenceAction();
                }
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
                {
                    parent.DspChannel.Execute.Trigger();
                    localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
                    MtELWrapper.WriteInfoToEventLog("Send system TriggerSweep.");
                }
            }
            // This flag is cleared without a DSP call and without checking for a pending command.
            if (localAction.AnyOn(ActionBitField.Flag.SendAlcOffsetCoefficient))
            {
                localAction.SetOff(ActionBitField.Flag.SendAlcOffsetCoefficient);
            }

            if (!parent.CommandPendingFlag)
            {
                if (localAction.AnyOn(ActionBitField.Flag.UpdateFirmware))
                {
                    try
                    {
                        // Firmware is sent only for the backdoor type. For any other type the flag
                        // is cleared and the message logged without an update.
                        if (parent.SysCtrl.FirmwareType == FirmwareType.eBackdoor)
                        {
                            parent.DspChannel.Config.UpdateFirmware(parent.SysCtrl.FirmwareUpdateFiles, (uint)FirmwareType.eBackdoor);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and swallowed, so the flag below is cleared even when
                        // the update fails.
                        MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to UpdateFirmware.", ex);
                    }

                    localAction.SetOff(ActionBitField.Flag.UpdateFirmware);
                    MtELWrapper.WriteInfoToEventLog("update firmware.");
                }

            }

            // Start handling is entered only if a start function or start sweep is pending. A
            // start function sent here takes the place of a separate start sweep.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction) || localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
            {
                // Records whether ConfigureStartFunction ran in this call, so the sweep start is
                // not sent twice.
                Boolean startFunctionAllreadySent = false;

                if (!parent.CommandPendingFlag)
                {
                    if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                    {
                        parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
                        startFunctionAllreadySent = true;

                        localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                    }
                }


                if (!parent.CommandPendingFlag)
                {
                    if (localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
                    {
                        System.Diagnostics.Trace.WriteLine("SystemAction::StartSweep");
                        if (!parent.SysCtrl.InitializationPhase && !startFunctionAllreadySent)  // Initialization phase handles startSweep
                        {
                            // In troubleshooting state the stored start function is sent again
                            // instead of a plain measurement start.
                            if (parent.SysCtrl.IsInTroubleshootingState)
                            {
                                parent.ConfigureStartFunction(parent.StartFunction.Function, parent.StartFunction.HardwareCalType);
                            }
                            else
                            {
                                // The measurement start goes to the DSP channel whose index equals
                                // the active channel number.
                                parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((Int32)parent.SysCtrl.ChannelCollection.ActiveChannelNumber).Execute.Start(DspConst.START_FUNCTION.START_MEASURE_STATE);
                                localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                                MtELWrapper.WriteInfoToEventLog("Send System Start");
                            }
                        }
                        // The start-sweep flag is cleared in every path through this block,
                        // including when initialisation or an earlier start function covered it.
                        localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                    }
                }
            }

            if (!parent.CommandPendingFlag)
            {
                // ActionComplete is read and cleared on parent.LocalAction, not on the localAction
                // argument.
                if (parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
                {
                    parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
                }
            }
        }

        /// <summary>
        /// Aborts a running power calibration, but only when the stored start function is POW_CAL
        /// and a power-cal object exists.
        /// </summary>
        private void HandleAbortPowerCal()
        {
            HwCalStartFunction startFunction = parent.StartFunction;



            // If either test fails nothing happens; the stop command has already been sent by
            // PerformAction.
            if (startFunction.Function == DspConst.START_FUNCTION.POW_CAL &&
                parent.PowerCalKitty != null)
            {
                ((Mobius_USB_Interface.PowerCalibration)parent.PowerCalKitty).AbortCal();
            }
        }

        public void HandleActionStartFlatnessCal(ref RalleRa.DspConst.START_FUNCTION function, ref RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
        }

        /// <summary>
        /// Starts the linear power cal on the DSP channel named by the start function. It passes
        /// that channel, its port, the target power and the caller's time stamp.
        /// </summary>
        public void HandleActionStartLinearCal(ref RalleRa.DspConst.START_FUNCTION function, ref RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((Int32)parent.StartFunction.DSPChannel).Execute.Start(function, parent.StartFunction.DSPChannel, parent.StartFunction.DSPPort, parent.StartFunction.TargetPower, dspTimeStamp);
        }

        /// <summary>
        /// Chooses between the standard and modular BB ALC calibration objects. Their generic start
        /// values and band time stamp are then sent to DSP channel 0.
        /// </summary>
        public void HandleActionStartAlcCal(ref RalleRa.DspConst.START_FUNCTION function, ref AC_MiddleTierPublic.MTEnum.HardwareCalEnum hwdWareCalType)
        {
            ITimeStamp timeStamp = null;

            AlcCal alccal = (AlcCal)parent.Diagnostics.HardwareCal.AlcCal;

            if (hwdWareCalType == HardwareCalEnum.eModularBBAlcCal)
            {
                alccal = (AlcCal)parent.Diagnostics.HardwareCal.ModularBBAlcCal;
            }
            GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.PORT_NUM_TYPE, DspConst.POWER_METER_CHANNEL_TYPE> genericStart = alccal.GenericStart;

            // The band being performed on the active port decides whether the high-band or
            // low-band status supplies the time stamp.
            LowHighCalBand calBand = alccal.ActivePortPerform.BandPerform;

            if (calBand == LowHighCalBand.eHighBand)
            {
                timeStamp = ((HardwareCalStatus)alccal.ActivePortPerform.HighBandCalInfo).DspTimeStamp;
            }
            else
            {
                timeStamp = ((HardwareCalStatus)alccal.ActivePortPerform.LowBandCalInfo).DspTimeStamp;
            }

            // ActionHelper turns the status object's time stamp into the DSP time-stamp struct.
            RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);

            IDspChannel dspChannel0 = parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);


            // The generic start's MValue is cast to int for the DSP call, along with the status
            // and sub-status.
            dspChannel0.Execute.StartGeneric(genericStart.Status, genericStart.SubStatus, (int)genericStart.MValue, dspTimeStamp);

        }

        /// <summary>
        /// Sends the LO calibration's generic start to DSP channel 0. For eLoCal the time stamp
        /// depends on the band being performed. Any other type uses the modular BB LO cal and its
        /// single CalInfo time stamp.
        /// </summary>
        public void HandleActionStartLoCal(ref RalleRa.DspConst.START_FUNCTION function, ref AC_MiddleTierPublic.MTEnum.HardwareCalEnum hwdWareCalType)
        {
            ITimeStamp timeStamp = null;

            LoCal loCal = (LoCal)parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.eInternal];
            if (hwdWareCalType == HardwareCalEnum.eLoCal)
            {
                // High band (shared with uni-band, per the inline note) uses CalInfo; any other
                // band uses LowBandCalInfo.
                if (loCal.CurrentCalBandPerform == HardwareCalBand.eHighBand) // Hi/Uni
                {
                    timeStamp = ((HardwareCalStatus)loCal.CalInfo).DspTimeStamp;
                }
                else
                {
                    timeStamp = ((HardwareCalStatus)loCal.LowBandCalInfo).DspTimeStamp;
                }
            }
            else
            {
                loCal = (LoCal)parent.Diagnostics.HardwareCal.ModularBBLoCal;
                timeStamp = ((HardwareCalStatus)loCal.CalInfo).DspTimeStamp;
            }

            GenericStart<DspConst.START_FUNCTION, DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE> genericStart = loCal.GenericStart;

            
            RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);

            IDspChannel dspChannel0 = parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);


            // Unlike the ALC cal, no MValue is sent; only status, sub-status and time stamp.
            dspChannel0.Execute.StartGeneric(genericStart.Status, genericStart.SubStatus, dspTimeStamp);


        }

        /// <summary>
        /// Starts the trigger/IF hardware cal on DSP channel 0.
        /// </summary>
        public void HandleActionStartTrigIFCal(ref RalleRa.DspConst.START_FUNCTION function, ref RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            IDspChannel dspChannel0 = parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);
            // Afterwards the active channel's transmission/reflection action is flagged for
            // frequency-index config. Commit makes the current application apply the change.
            dspChannel0.Execute.StartHardwareCal(function, dspTimeStamp);

            ((TransmisionReflection)parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPFreqIndexConfig);
            parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();

        }

        /// <summary>
        /// Puts the active channel on hold first if either the system hold setup or the channel's
        /// own hold uses channel hold. It then starts a self-test matching the configured type.
        /// </summary>
        public void HandleActionStartPowerUpSelfTest(ref AC_IntCommonInterfaces.IDspChannel dspChannel, ref RalleRa.DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            if (parent.SysCtrl.HoldSetup.Function == HoldFunctionEnum.eHoldChannel ||
                parent.SysCtrl.ChannelCollection.ActiveChannel.Hold.Function == HoldFunctionEnum.eHoldChannel)
                parent.SysCtrl.ChannelCollection.ActiveChannel.HoldSweep();

            // Power-up and device tests share the device self-test. Channel tests use the channel
            // variant. Any other type starts nothing, but the frequency-index flag and commit
            // below still run.
            switch (parent.SysCtrl.Diagnostics.SelfTest.SelfTestType)
            {
                case SelfTestType.ePowerUp:
                case SelfTestType.eDevice:
                    ((DspExec)dspChannel.Execute).StartSelfTestForDevice();
                    break;
                case SelfTestType.eChannel:
                    ((DspExec)dspChannel.Execute).StartSelfTestForChannel();
                    break;
            }

            ((TransmisionReflection)parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPFreqIndexConfig);
            parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }
        /// <summary>
        /// Get active channel config.
        /// </summary>
        private DspConst.ACTIVE_CHANNEL_CONFIG GetActiveChannelsConfig()
        {
            // Fills a 16-slot mask where 1 marks a channel to sweep. Scanning stops at the first
            // channel that is not displayed. A displayed channel in hold-sweep stays 0, but the
            // scan goes on.
            DspConst.ACTIVE_CHANNEL_CONFIG activeChannels = new DspConst.ACTIVE_CHANNEL_CONFIG();
            activeChannels.AvailableChannels = new uint[16];
            // Example: channels 0 and 1 displayed, channel 1 in hold-sweep, channel 2 not
            // displayed. The result is [1,0,0,...] and slots 3 to 15 are never looked at.
            for (Int32 i = 0; i < 16; i++)
            {
                if ((parent.SysCtrl.ChannelCollection[(object)i].IsDisplay == true) &&
                    (parent.SysCtrl.ChannelCollection[(object)i].Hold.Function != HoldFunctionEnum.eHoldSweep ))
                {
                    activeChannels.AvailableChannels[i] = 1;
                }
                else if (parent.SysCtrl.ChannelCollection[(object)i].IsDisplay == false)
                {
                    break;
                }
            }
            // The active channel number and the sweep-all setting are copied from the channel
            // collection, whatever the mask holds.
            activeChannels.ActiveChannel = (uint)parent.SysCtrl.ChannelCollection.ActiveChannelNumber;
            activeChannels.SweepAllChannels = parent.SysCtrl.ChannelCollection.ChannelsAllSweep;

            return activeChannels;
        }
        /// <summary>
        /// Sends the active-channel mask to the DSP. If asked, it then flags every channel marked 1
        /// to send its measurement config and queues that channel's action.
        /// </summary>
        public void HandleActionActiveChannels(bool sendMeasurementData)
        {
            DspConst.ACTIVE_CHANNEL_CONFIG active_channel_config = GetActiveChannelsConfig();

            parent.DspChannel.Config.ActiveChannel(active_channel_config);

            if (sendMeasurementData)
            {
                // Send measurement data for each channel which is to be sweeped (activated by this sweep)
                for (uint o = 0; o < 16u; o++)
                {
                    // Only slots set to 1 by GetActiveChannelsConfig are visited. Channels without
                    // an active application action are skipped.
                    if (active_channel_config.AvailableChannels[o] == 1)
                    {
                        IIActionClass iiAction = parent.SysCtrl.ActionCollectionInstance[(AC_MiddleTierPublic.MTEnum.ChannelEnum)o].ActiveAppActionObj;
                        if (iiAction != null)
                        {
                            // Setting the flag, recording the setting change and enqueueing are
                            // done in that order so the queued action sees the flag.
                            iiAction.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                            iiAction.SettingChanges();
                            iiAction.Enqueue();
                        }
                    }
                }
            }
        }

        public void ClearDataBuffers()
        {
            // Only channel A's queue is cleared.
            parent.SysCtrl.HamClass.ClearChannelQueue(ChannelEnum.eChannelA);
        }
        /// <summary>
        /// Handle update rcvr freq list.
        /// </summary>
        private void handleUpdateRcvrFreqListAction()
        {
            try
            {
                // While parameters are loading, no receiver cal is interpolated, but the flag is
                // still cleared.
                if (parent.ISysCtrl.SystemState != SystemStateEnum.eLoadingParameters)
                {
                    foreach (ChannelActions channelActions in ActionsCollection.Instance)
                    {
                        // Only channels with an active action and a ready frequency list
                        // re-interpolate their receiver cal.
                        if (channelActions.ActiveAppActionObj != null
                            && channelActions.ActiveAppActionObj.ChannelComponents.FrequencySweep.FreqListReady == true)
                        {
                            RcvrCalModule rcvrCalModule = (RcvrCalModule)channelActions.ActiveAppActionObj.ChannelComponents.RcvrCalModule;
                            rcvrCalModule.InterpolateRcvrCalDueToFreqChange();
                        }
                    }
                }
                // The flag is cleared on both the success and the error path, so a failure is not
                // retried automatically.
                parent.LocalAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to update rcvrfreqlist of SystemAction.", ex);
                parent.LocalAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);
            }
        }
        /// <summary>
        /// handle frequency reference action.
        /// </summary>
        private void handleFrequencyReferenceAction()
        {
            // Mode 0 requests the internal reference and 1 the external one. Any other
            // TenMHzReference value keeps mode 0.
            int freqRefModeSelect = 0;
            uint intORextSelect = 0;
            uint intORextOutputSelect = 0;

            switch (parent.SysCtrl.TenMHzRefConnection)
            {
                case TenMHzReference.eDevice:
                    freqRefModeSelect = 0;
                    break;
                case TenMHzReference.eExternal:
                    freqRefModeSelect = 1;
                    break;
            }

            try
            {
                // The two select values are written back by the DSP config call. If the config is
                // not a DspConfig they stay 0.
                if (parent.DspChannel.Config is DspConfig)
                {
                    ((DspConfig)parent.DspChannel.Config).SetFrequencyReference((uint)freqRefModeSelect, ref intORextSelect, ref intORextOutputSelect);
                }
                // External is kept only if it was requested and both returned values are 1. Any
                // other result records the device reference.
                if ((1 == freqRefModeSelect) && (1 == intORextSelect) && (1 == intORextOutputSelect))
                { // External reference is selected and detected
                    parent.SysCtrl.TenMHzRefConnection = TenMHzReference.eExternal;
                }
                else
                { // Either internal reference is selected, or some problem must has occurred
                    parent.SysCtrl.TenMHzRefConnection = TenMHzReference.eDevice;
                    // When external was requested but not confirmed, the DSP is told to switch
                    // back to internal (mode 0).
                    if (1 == freqRefModeSelect)
                    { // External reference should set to internal is something not so good 
                        ((DspConfig)parent.DspChannel.Config).SetFrequencyReference(0, ref intORextSelect,
                                                                                  ref intORextOutputSelect);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged. The flag below is cleared in every case.
                MtELWrapper.WriteErrorToEventLog(e.Message);
            }
            parent.LocalAction.SetOff(ActionBitField.Flag.SendTenMhzReference);
            MtELWrapper.WriteInfoToEventLog("Send TenMhzReference.");
        }
        /// <summary>
        /// Get active channel freqindex.
        /// </summary>
        /// <returns>Frequency index.</returns>
        private DspConst.FREQ_INDEX GetActiveChannelFrequencyIndex()
        {
            // Copies the active channel's frequency indexes into a new DSP struct. On error the
            // struct comes back with Index unset or partly filled, and the counts gathered so far
            // are logged.
            DspConst.FREQ_INDEX stFreqIndexes = new DspConst.FREQ_INDEX();

            string countStr = " ";
            string removedcountStr = " ";

            try
            {
                List<int> dataPointIndexes = ((TransmisionReflection)parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection).AppAccessPoint.FrequencyIndexes;

                int count = dataPointIndexes.Count;
                removedcountStr = dataPointIndexes.Count.ToString();
                countStr = count.ToString();

                stFreqIndexes.Index = new int[count];

                for (int i = 0; i < count; i++)
                {
                    stFreqIndexes.Index[i] = dataPointIndexes[i];
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : " + countStr + "--" + removedcountStr + " " + ex.Message);
            }

            return stFreqIndexes;
        }

        /// <summary>
        /// Get system measurment config.
        /// </summary>
        /// <returns>System measurment config.</returns>
        private DspConst.SYSTEM_MEAS_CONFIG GetSystemMeasConfig()
        {
            // Both external-source arrays always have 4 entries. They stay zero when SysCtrl has
            // no external sources.
            DspConst.SYSTEM_MEAS_CONFIG system_meas_config = new DspConst.SYSTEM_MEAS_CONFIG();

            system_meas_config.Ext_Src_addr = new uint[4];
            system_meas_config.Ext_Src_Pwr = new float[4];

            // Booleans are sent to the DSP as 1 or 0 in this struct.
            if (parent.SysCtrl.IsBlankFrequency == true)
            {
                system_meas_config.BlankFreq = 1;
            }
            else
            {
                system_meas_config.BlankFreq = 0;
            }
            system_meas_config.System_Model = ActionHelper.GetDspModel(parent.SysCtrl.Configuration.ModelType);
            // The option mask is converted through Int32 into the DSP option-mask enum.
            system_meas_config.System_Option = (DspConst.SYSTEM_OPTION_MASKS)((Int32)parent.SysCtrl.Configuration.OptionMask);
            system_meas_config.Freq_Counter_addr = (uint)parent.SysCtrl.GpibSetup.FrequencyCounterAddress;
            system_meas_config.Power_Meter_addr = (uint)parent.SysCtrl.GpibSetup.PowerMeterAddress;
            system_meas_config.LowRcvrFreq = parent.SysCtrl.Configuration.LowRcvrFreqFudge;
            system_meas_config.HighRcvrFreq = parent.SysCtrl.Configuration.HighRcvrFreqFudge;
            system_meas_config.LowSrcFreq = parent.SysCtrl.Configuration.LowSrcFreqFudge;
            system_meas_config.HighSrcFreq = parent.SysCtrl.Configuration.HighSrcFreqFudge;
            system_meas_config.LowSysPwr = parent.SysCtrl.Configuration.MinSrcPower;
            system_meas_config.HighSysPwr = parent.SysCtrl.Configuration.MaxSrcPower;

            system_meas_config.Lvl_Status_En = Convert.ToUInt32(parent.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn);

            // Only the two external group trigger modes are mapped. Any other mode leaves
            // TriggerMode at the struct's default.
            switch (parent.SysCtrl.Trigger.TriggerMode)
            {
                case TriggerMode.eExternalGroupIF:
                    system_meas_config.TriggerMode = DspConst.TRIGGER_MODE.eExternalGroupIF;
                    break;
                case TriggerMode.eExternalGroupRF:
                    system_meas_config.TriggerMode = DspConst.TRIGGER_MODE.eExternalGroupRF;
                    break;
            }

            if (parent.SysCtrl.Trigger.TriggerPostiveEdge == true) system_meas_config.Ext_Trig_Edge = DspConst.EXT_TRIG_EDGE_TYPE.EXT_TRIG_POS_EDGE;
            else system_meas_config.Ext_Trig_Edge = DspConst.EXT_TRIG_EDGE_TYPE.EXT_TRIG_NEG_EDGE;

            if (parent.SysCtrl.Trigger.IsTriggerHandshakeOn) system_meas_config.TriggerHandshakeEn = 1;
            else system_meas_config.TriggerHandshakeEn = 0;

            system_meas_config.Trig_Delay = parent.SysCtrl.Trigger.TriggerDelay;

            if (parent.SysCtrl.ExternalSrcs != null)
            {
                // Slot i takes the address and target power of external source i, cast through
                // ExtSrcEnum.
                for (Int32 i = 0; i < 4; i++)
                {
                    system_meas_config.Ext_Src_addr[i] = (uint)parent.SysCtrl.ExternalSrcs[(ExtSrcEnum)i].Address;
                    system_meas_config.Ext_Src_Pwr[i] = ((ExternalSrcPower)parent.SysCtrl.ExternalSrcs[(ExtSrcEnum)i].SrcPowerConfig).GetTargetPwr();
                }
            }

            // The gain-ranging enable is taken straight from the troubleshooting sampler bounce
            // bit.
            system_meas_config.GainRangingEn = parent.Diagnostics.TroubleShooting.SamplerBounceBit;
            ITroubleShooting troubleshooting = parent.Diagnostics.TroubleShooting;
            if (troubleshooting.SpurCheckEnabled)
                system_meas_config.SpurCheckEn = 1;
            else
                system_meas_config.SpurCheckEn = 0;

            if (troubleshooting.CommonOffsetEnabled)
                system_meas_config.comm_ofst_en = 1;
            else
                system_meas_config.comm_ofst_en = 0;

            if (troubleshooting.AntiAliasFilteringEnabled)
                system_meas_config.auto_aaf = 1;
            else
                system_meas_config.auto_aaf = 0;

            system_meas_config.aaf_value = troubleshooting.AntiAliasFilteringValue;
            // In auto mode the auto flag is 1 and the type is fixed at LOW. Otherwise the chosen
            // value is mapped through ActionHelper and auto is 0.
            if (troubleshooting.IFAnalogDigitalFreq == IFAnalogDigitalFreqEnum.eAuto)
            {
                system_meas_config.auto_IF_AD_Freq = 1;
                system_meas_config.IF_AD_Freq_Type = DspConst.IF_AD_FREQ_TYPE.LOW;
            }
            else
            {
                system_meas_config.auto_IF_AD_Freq = 0;
                system_meas_config.IF_AD_Freq_Type = ActionHelper.GetDSPIFAnalogDigitalFreqType(troubleshooting.IFAnalogDigitalFreq);
            }
            // Same pattern for the IF measurement mux: auto gives WIDE with the auto flag set.
            if (troubleshooting.IFMeasMuxInputMode == IFMeasBandEnum.eAuto)
            {
                system_meas_config.auto_IF_meas_mux_input = 1;
                system_meas_config.IF_meas_mux_input = DspConst.IF_MEAS_BAND_TYPE.WIDE;
            }
           else
            {
                system_meas_config.auto_IF_meas_mux_input = 0;
                system_meas_config.IF_meas_mux_input = ActionHelper.GetDSPIFMeasBandType(troubleshooting.IFMeasMuxInputMode);
            }
            if (troubleshooting.IFMeasPathEnabled)
                system_meas_config.IF_Meas_Path_en = 1;
            else
                system_meas_config.IF_Meas_Path_en = 0;

            if (troubleshooting.IFAmpLowGainEnabled)
                system_meas_config.IF_Amp_Low_Gain = 1;
            else
                system_meas_config.IF_Amp_Low_Gain = 0;

            // IF bandwidth enhancement comes from SysCtrl, not from the troubleshooting settings.
            if (parent.SysCtrl.IsIFBWEnhancer)
                system_meas_config.IFBW_Enhance_En = 1;
            else
                system_meas_config.IFBW_Enhance_En = 0;

            return system_meas_config;
        }
    }
}
