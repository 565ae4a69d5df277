/*
 * Turns pending action flags into commands and configuration structures sent to the DSP channel of
 * the parent SystemAction, and runs the start handlers for the different hardware calibrations.
 * Each Perform method reads an ActionBitField passed by reference. For each flag that is on, it
 * sends the matching command and turns the flag off. Flags gated by the parent's
 * CommandPendingFlag are left on while a command is pending, so a later call sends them. The
 * helpers at the end build the measurement configuration, refresh receiver cals, set the 10 MHz
 * reference and forward IF cal status events.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using Mobius_USB_Interface;
using static RalleRa.DspConst;
using TIME_STAMP_STRUCT = RalleRa.DspConst.TIME_STAMP_STRUCT;
using ChannelEnum = AC_MiddleTierPublic.MTEnum.ChannelEnum;
using AC_MiddleTier.Impl.PostProcessing;
using System.Diagnostics;
using AC_MiddleTier.Impl.Sweep;
using Mobius_USB_Interface_KittyHawk;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl.ActionClass.KittyHawk
{
    /// <summary>
    /// This action class executes action base on action flag.
    /// Each action perform at Action sequence time should delegate to this class.
    /// Action sequence time is when system deem it is right time to send 
    /// setting to hardware.
    /// </summary>
    class SystemActionClass : IISystemActionClass
    {
        #region Member Variable Declaration
        /// <summary>
        /// Owning SystemAction. Every method reads and writes its DSP channel, SysCtrl,
        /// Diagnostics, StartFunction, StopFunction and LocalAction through this reference, so the
        /// class holds almost no state of its own.
        /// </summary>
        SystemAction parent;
        Mobius_USB_Interface.IMobius mobius2;
        IIApplicationAccessPoint channelComponents;
        #endregion


        #region Constructors (1)
        /// <summary>
        /// Initialize a new instance of SystemActionClass.
        /// </summary>
        /// <param name="parent">SystemAction that access this class.</param>
        /// <param name="mobius2">Mobius instance that hold all the hardware capabilities.</param>
        public SystemActionClass(SystemAction parent, IMobius mobius2)
        {
            this.parent = parent;
            this.mobius2 = mobius2;
            // Clears the parent's power-up self-test marker when this object is created, before
            // any flag is processed.
            this.parent.InPwrUpSelfTest = false;
        }
        #endregion


        #region Perform Action (4)

        /// <summary>
        /// Perform Power Up selft test.
        /// </summary>
        /// <param name="localAction">Current System Action.</param>
        public void PerformPowerUpSelfTest(ref ActionBitField localAction)
        {
            // Runs only when a start function is requested and that function is the power-up self
            // test. With any other start function this method does nothing and leaves every flag,
            // including SendStopSweep, untouched.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction)
                && parent.StartFunction.Function == START_FUNCTION.START_POWERUP_SELFTEST)
            {
                // A pending sweep stop goes to the DSP before the self-test start, so the test is
                // not started on top of a running sweep.
                if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
                {

                    parent.DspChannel.Execute.Stop(STOP_FUNCTION.DEFAULT_STOP);
                    localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                    MtELWrapper.WriteInfoToEventLog("Send System Stop");
                }

                // The self test's GenericStart holds the status and sub-status pair sent to
                // hardware. The cast to the concrete SelfTest type fails if Diagnostics.SelfTest
                // is some other implementation.
                GenericStart<START_FUNCTION, HARDWARE_MODULE_TYPE> sltteststart =
                    (parent.Diagnostics.SelfTest as AC_MiddleTier.Impl.SelfTest).GenericStart;

                // The start is always sent through channel 0 of the collection, not through the
                // parent's own DspChannel.
                parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0).Execute.StartGeneric<START_FUNCTION, HARDWARE_MODULE_TYPE>(sltteststart.Status, sltteststart.SubStatus);

                MtELWrapper.WriteInfoToEventLog("Start power up self-test send.");

                // Turning the flag off here keeps the later phases from sending the same start
                // function a second time.
                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Power Up Start Function");

                // Clears the parent's self-test marker once the start has been sent.
                this.parent.InPwrUpSelfTest = false;
            }
        }

        /// <summary>
        /// Perform any service during Initialize Phase.
        /// </summary>
        /// <param name="localAction"></param>
        public void PerformActionInitializationPhase(ref ActionBitField localAction)
        {
            // Runs during the initialization phase. Unlike PerformAction, almost none of these
            // blocks check CommandPendingFlag, so every requested flag is sent in a single pass,
            // in the order written below.
            if (localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
            {
                // When the hold setup includes the DUT/AUT condition, every channel's hold
                // function is first set to HOLD_ON_POWER_CAL. Only then is
                // DUT_AUT_ON_HOLD_ALL_CHANNELS sent, so the channels hold once the reset finishes.
                if (this.parent.SysCtrl.HoldSetup.HoldCondition.DutAut)
                {
                    (this.parent.SysCtrl.HoldSetup as AC_MiddleTier.Impl.Sweep.HoldConfiguration).SetAllChannelHoldFunctionOnInitialization(HoldFunctionEnum.HOLD_ON_POWER_CAL);
                    this.parent.DspChannel.Execute.PowerResetDutAut(DUT_AUT_FUNCTION.DUT_AUT_ON_HOLD_ALL_CHANNELS);
                }
                else
                {
                    this.parent.DspChannel.Execute.PowerResetDutAut(DUT_AUT_FUNCTION.DUT_AUT_OFF);
                }

                localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");


            }

            // Stops the sweep with the default stop function before active channel, system and
            // hardware configuration are sent.
            if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
            {

                this.parent.DspChannel.Execute.Stop(STOP_FUNCTION.DEFAULT_STOP);
                localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Stop");
            }

            // Passing false means the active channel setup does not skip sending cal data in this
            // phase.
            if (localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
            {
                this.parent.SetupActiveChannels(false);

                localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Active Chan Config");
            }

            // The measurement configuration is rebuilt from the current settings by
            // GetSystemMeasConfig each time this flag is handled.
            if (localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
            {
                this.parent.DspChannel.Config.SystemMeasurement(this.GetSystemMeasConfig());

                localAction.SetOff(ActionBitField.Flag.SendSystemConfig);

                MtELWrapper.WriteInfoToEventLog("Send System Measure Config");

                // The extra steps apply only when the configuration interface is the KittyHawk
                // DspConfig. All external sources are queried first, then the external trigger is
                // set to 1 for TriggerMode.EXTERNAL and to 0 for every other mode.
                if (this.parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
                {
                    ((ExternalSrcCollection)this.parent.SysCtrl.ExternalSrcs).QueryAllSources(false);
                    if (this.parent.SysCtrl.Trigger.TriggerMode.Equals(TriggerMode.EXTERNAL))
                    {
                        (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetExternalTrigger(1);
                    }
                    else
                    {
                        (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetExternalTrigger(0);
                    }
                }
            }

            // Sends the hardware configuration built by the parent's GetHwConfig.
            if (localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
            {
                this.parent.DspChannel.Config.SystemHardware(this.parent.GetHwConfig());

                localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);

                MtELWrapper.WriteInfoToEventLog("Send System Hardware");
            }

            // Receiver cals are reinterpolated for every channel whose frequency list is ready.
            // The helper clears the UpdateRcvrFreqList flag itself.
            if (localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
            {
                this.handleUpdateRcvrFreqListAction();
            }

            // This is the only block in the initialization phase gated by CommandPendingFlag.
            // While a command is pending, the apply-cal flag stays on for a later pass.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
            {
                this.parent.DspChannel.Config.ApplyHardwareCal(this.parent.GetApplyHwConfig());

                localAction.SetOff(ActionBitField.Flag.SendApplyHwCalConfig);
                MtELWrapper.WriteInfoToEventLog("Send Apply HwCal Config");
            }

            // Hold and unhold use the functions stored on the parent. Both are checked in one
            // pass, hold first, so a request for both sends the hold and then the unhold.
            if (localAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
            {
                this.parent.DspChannel.Execute.Hold(this.parent.HoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Hold");


            }

            if (localAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep))
            {
                this.parent.DspChannel.Execute.UnHold(this.parent.UnHoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
            {
                this.parent.DspChannel.Execute.Trigger();
                localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
            {
                this.parent.DspChannel.Config.InstrumentSettingConfig(parent.GetInstrumentSettingConfig());

                localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);

                MtELWrapper.WriteInfoToEventLog("Send System InstrumentSetting Config.");
            }

            // Configures and sends the parent's start function with its hardware cal type. This
            // comes after the configuration blocks above, so the start runs against the settings
            // just sent.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
            {
                this.parent.ConfigureStartFunction(
                        this.parent.StartFunction.Function,
                        this.parent.StartFunction.HardwareCalType);

                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Start Function");
            }

            // Sends the stored stop function. For ABORT_CAL_STATE the stop is sent without the
            // extra argument and a different flag, DSPStopFunction, is turned off. Every other
            // stop function goes out with the value 10 and clears SendStopFunction.
            if (localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                if (this.parent.StopFunction == STOP_FUNCTION.ABORT_CAL_STATE)
                {
                    this.parent.DspChannel.Execute.Stop(this.parent.StopFunction);

                    localAction.SetOff(ActionBitField.Flag.DSPStopFunction);
                }
                else
                {
                    // Set a safe time for init phase hwcal abort.
                    this.parent.DspChannel.Execute.Stop(this.parent.StopFunction, 10);
                    localAction.SetOff(ActionBitField.Flag.SendStopFunction);
                }

                MtELWrapper.WriteInfoToEventLog("Send System Stop Function");

            }

            // A start sweep request is dropped in this phase without any command being sent.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
            {
                localAction.SetOff(ActionBitField.Flag.SendStartSweep);
            }
            // Marks on the parent that the initialization phase has been sent. This happens on
            // every call, whichever flags were on.
            parent.SendInit = true;
        }

        /// <summary>
        /// Performation of each action base on its bit flag.
        /// Break flag right after sending action to DSP.
        /// </summary>
        /// <param name="localAction">System Action flag.</param>
        public void PerformAction(ref ActionBitField localAction)
        {

            #region Stop function

            // Stop handling comes first in PerformAction, so within one call a stop or abort
            // reaches the DSP before any configuration or start command below it.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                STOP_FUNCTION stopFunction = this.parent.StopFunction;
                
                // The save-DAC stop state sends no Stop command. It saves the manual 10 MHz cal
                // DAC number, cast to int, and does so even when AbortNotAllowed is set.
                if (stopFunction == STOP_FUNCTION.STOP_FOR_SAVE_10MHZ_DAC_STATE)
                {
                    int dacValue = (int)this.parent.Diagnostics.HardwareCal.TenMHzCal.ManualCal.DacNumber;
                    this.parent.DspChannel.Execute.Save10MHzDacNum(dacValue);
                }
                else if (!this.parent.AbortNotAllowed)
                {
                    // Other stop functions are sent only when aborting is allowed. In either case
                    // the flag is cleared on the next line, so a stop refused because of
                    // AbortNotAllowed is dropped, not kept for a retry.
                    this.parent.DspChannel.Execute.Stop(this.parent.StopFunction);
                }

                localAction.SetOff(ActionBitField.Flag.SendStopFunction);

                // Logging and the power-cal abort follow only when aborting is allowed. For
                // example, STOP_FOR_SAVE_10MHZ_DAC_STATE with AbortNotAllowed true still saves the
                // DAC number but writes no log entry.
                if (!this.parent.AbortNotAllowed)
                {
                    switch (this.parent.StopFunction)
                    {
                        case STOP_FUNCTION.ABORT_ALC_CAL:
                            MtELWrapper.WriteInfoToEventLog("Send System StopFunction,IF cal aborted.");
                            break;
                        case STOP_FUNCTION.ABORT_CAL_STATE:
                            // Aborting the cal state also aborts a running power calibration,
                            // through HandleAbortPowerCal.
                            this.HandleAbortPowerCal();
                            break;
                        case STOP_FUNCTION.ABORT_TRIGGER_SELFTEST:
                            MtELWrapper.WriteErrorToEventLog("Send Stop Trigger SelfTest.");
                            break;
                        case STOP_FUNCTION.ABORT_IF_CAL_STATE:
                            MtELWrapper.WriteInfoToEventLog("Send abort ts src lvl dac sweep.");
                            break;
                        case STOP_FUNCTION.STOP_FOR_ABORT_10MHZ_DAC_STATE:
                            MtELWrapper.WriteInfoToEventLog("Send out of 10MHz manual cal state.");
                            break;
                        case STOP_FUNCTION.STOP_FOR_SAVE_10MHZ_DAC_STATE:
                            MtELWrapper.WriteInfoToEventLog("Send save 10MHz Dac Num.");
                            break;
                        default:
                            MtELWrapper.WriteInfoToEventLog("Send System StopFunction");
                            break;
                    }
                }

            }
            #endregion
            #region Is the source power below the threshold to allow engineering cal.Meas.SRC power limitation check
            // Sends the limit result prepared by the parent to the auxiliary I/O configuration.
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendLimitResult))
            {
                this.parent.DspChannel.Config.AuxIOConfig(this.parent.GetLimitResult());
                localAction.SetOff(ActionBitField.Flag.SendLimitResult);
            }
            #endregion

            #region Dut Aut Reset Sent
            //Dut Aut Reset
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
            {
                // Same DUT/AUT choice as in the initialization phase. Here, though, the channels'
                // hold functions are not changed before DUT_AUT_ON_HOLD_ALL_CHANNELS is sent.
                if (this.parent.SysCtrl.HoldSetup.HoldCondition.DutAut)
                {
                    this.parent.DspChannel.Execute.PowerResetDutAut(DUT_AUT_FUNCTION.DUT_AUT_ON_HOLD_ALL_CHANNELS);
                }
                else
                {
                    this.parent.DspChannel.Execute.PowerResetDutAut(DUT_AUT_FUNCTION.DUT_AUT_OFF);
                }

                localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");


            }
            #endregion

            #region Stop Sweet Send
            // Stops the sweep with the default stop function. It also writes a trace line beside
            // the event log entry.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
            {
                this.parent.DspChannel.Execute.Stop(STOP_FUNCTION.DEFAULT_STOP);
                localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Stop");
                System.Diagnostics.Trace.WriteLine("Stop");
            }
            #endregion

            #region Instrument Send
            // Sends the instrument setting configuration built by the parent.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
            {
                this.parent.DspChannel.Config.InstrumentSettingConfig(this.parent.GetInstrumentSettingConfig());
                localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);

                MtELWrapper.WriteInfoToEventLog("Send System InstrumentSetting Config.");
            }
            #endregion

            #region Loaded Cals Send
            // Sends whichever hardware cal is currently loaded. The cal name picks the cal object
            // and the DSP call, and the Port and FreqType of the current load cal pick which
            // loaded data set is sent.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendLoadedHardwareCalConfig))
            {
                // Casting to the concrete HardwareCal type gives access to CurrentLoadCal.
                HardwareCal hardwareCal = (HardwareCal)this.parent.Diagnostics.HardwareCal;

                // Cal names without a case here send nothing, but the flag is still cleared after
                // the switch.
                switch (hardwareCal.CurrentLoadCal.CurrentCalName)
                {
                    case HardwareCalEnum.ALC_OFFSET:
                        this.parent.DspChannel.Config.LoadedAlcOffsetCal(
                            ((AlcCal)this.parent.Diagnostics.HardwareCal.AlcCal).AlcOffsetLoadedCalSetup);
                        break;
                    case HardwareCalEnum.KITTI_POWER:
                    case HardwareCalEnum.KITTY_POWER_MODULAR_BB:
                        // Both power cases start from the VS module type and the standard ALC cal
                        // object. The modular baseband case then switches both.
                        ALC_CAL_MODULE_TYPE alcType = ALC_CAL_MODULE_TYPE.ALC_CAL_VS;
                        IAlcCal ialcCalInstance = parent.Diagnostics.HardwareCal.AlcCal;

                        // For KITTY_POWER_MODULAR_BB the module type becomes ALC_CAL_MOD_BB and
                        // the port data comes from ModularBBAlcCal. KITTI_POWER keeps ALC_CAL_VS
                        // and AlcCal.
                        if (hardwareCal.CurrentLoadCal.CurrentCalName ==
                            HardwareCalEnum.KITTY_POWER_MODULAR_BB)
                        {
                            alcType = ALC_CAL_MODULE_TYPE.ALC_CAL_MOD_BB;
                            ialcCalInstance = this.parent.Diagnostics.HardwareCal.ModularBBAlcCal;
                        }

                        // The port index selects an entry of AlcCalPorts. HIGH_FREQ sends that
                        // port's high-band loaded cal, and any other FreqType sends the low-band
                        // one. The same index, cast to PORT_NUM_TYPE, goes to the DSP.
                        if (hardwareCal.CurrentLoadCal.FreqType == FREQ_TYPE.HIGH_FREQ)
                        {
                            this.parent.DspChannel.Config.LoadedAlcCal(
                                ((AlcPort)ialcCalInstance.AlcCalPorts[hardwareCal.CurrentLoadCal.Port]).HighBandLoadedCal,
                                (PORT_NUM_TYPE)hardwareCal.CurrentLoadCal.Port,
                                hardwareCal.CurrentLoadCal.FreqType,
                                alcType);
                        }
                        else
                        {
                            this.parent.DspChannel.Config.LoadedAlcCal(
                                ((AlcPort)ialcCalInstance.AlcCalPorts[hardwareCal.CurrentLoadCal.Port]).LowBandLoadedCal,
                                (PORT_NUM_TYPE)hardwareCal.CurrentLoadCal.Port,
                                hardwareCal.CurrentLoadCal.FreqType,
                                alcType);
                        }

                        break;
                    case HardwareCalEnum.ANALOG_IN:
                        this.parent.DspChannel.Config.LoadedAnalogInCal(((AnalogInCal)this.parent.Diagnostics.HardwareCal.AnalogInCal).LoadedCalSetup);
                        break;
                    case HardwareCalEnum.LO_POWER:
                    case HardwareCalEnum.LO_POWER_MODULAR_BB:
                        // The LO cal data always comes from the INT1 LO cal, high-band or low-band
                        // according to FreqType.
                        LO_CAL_STRUCT loStruct = ((LoCal)this.parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.INT1]).HighLoadedCal;

                        if (hardwareCal.CurrentLoadCal.FreqType == FREQ_TYPE.HIGH_FREQ)
                        {
                            loStruct = ((LoCal)this.parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.INT1]).HighLoadedCal;
                        }
                        else
                        {
                            loStruct = ((LoCal)this.parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.INT1]).LowLoadedCal;
                        }
                        LO_CAL_MODULE_TYPE loCalType = LO_CAL_MODULE_TYPE.LO_CAL_VS;

                        // For LO_POWER_MODULAR_BB the module type becomes LO_CAL_MOD_BB. The
                        // structure is replaced by the high-band loaded cal of the modular
                        // baseband LO object, whatever FreqType is, while FreqType itself is still
                        // passed to the DSP.
                        if (hardwareCal.CurrentLoadCal.CurrentCalName ==
                            HardwareCalEnum.LO_POWER_MODULAR_BB)
                        {
                            loCalType = LO_CAL_MODULE_TYPE.LO_CAL_MOD_BB;
                            loStruct = ((LoCal)this.parent.Diagnostics.HardwareCal.ModularBBLoCal).HighLoadedCal;
                        }
                        // One call serves both LO cal names. Only the structure and the module
                        // type differ between them.
                        this.parent.DspChannel.Config.LoadedLOPowerCal(loStruct, hardwareCal.CurrentLoadCal.FreqType, loCalType);

                        break;
                    case HardwareCalEnum.SOURCE_PRETUNE:
                        this.parent.DspChannel.Config.LoadedPretuneCal(((SourceCal)this.parent.Diagnostics.HardwareCal.SourceCal).LoadedCalSetup);
                        break;
                    case HardwareCalEnum.TS_10MHZ_CAL:
                        this.parent.DspChannel.Execute.LoadedTenMHzCal(((TenMHzCal)this.parent.Diagnostics.HardwareCal.TenMHzCal).LoadedCalSetup);
                        break;
                    case HardwareCalEnum.SQM_POWER:
                        this.parent.DspChannel.Config.LoadedSqmPowerCal(((SQMPowerCal)this.parent.Diagnostics.HardwareCal.SQMPowerCals[IntSrcEnum.INT1]).LoadedCal);
                        break;
                    default:
                        break;
                }

                localAction.SetOff(ActionBitField.Flag.SendLoadedHardwareCalConfig);
                MtELWrapper.WriteInfoToEventLog("Send Loaded Cal.");
            }
            #endregion

            #region Active Chan send
            // Sends the active channel configuration. Whether cal data goes with it depends on
            // pending hold or unhold requests.
            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
            {
                // action flag has hold/ unhold on.
                bool isHoldSweepInActiveChActionFlag = localAction.AnyOn(ActionBitField.Flag.SendHoldSweep |
                                                                            ActionBitField.Flag.SendUnHoldSweep);
                // A hold or unhold can be pending in two places: this system flag set, or the
                // action flags of the active channel's application action object. Both are
                // checked.
                bool isHoldSweepInAppAction = false;

                ChannelEnum activeChannelEnum = this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber;

                // The active application action can be null. In that case only the local flags
                // count.
                IIActionClass iActionClass = this.parent.SysCtrl.ActionCollectionInstance[activeChannelEnum].ActiveAppActionObj;

                if (iActionClass != null)
                {
                    isHoldSweepInAppAction = iActionClass.ActionFlag.AnyOn(ActionBitField.Flag.SendHoldSweep |
                                                                      ActionBitField.Flag.SendUnHoldSweep);
                }

                // Cal data is skipped only when no hold or unhold is pending anywhere. For
                // example, if SendUnHoldSweep is on locally, the first flag is true,
                // skipSendCalData is false, and the setup sends the cal data.
                bool skipSendCalData = !(isHoldSweepInActiveChActionFlag || isHoldSweepInAppAction);

                this.parent.SetupActiveChannels(skipSendCalData);

                localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Active Chan.");

            }
            #endregion

            #region Flatness Send
            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendFlatnessCalCoefficient))
            {
                // The flatness cal coefficients come from an XML file chosen by the start
                // function's channel and port.
                SystemPath sysPath = (SystemPath)this.parent.SysCtrl.SystemPath;
                // The file name joins the enum names. For channel CH1 the path is
                // DependenciesFolderPath\FlatPowerCal\CH1_ followed by the port enum name and
                // FlatnessCal.xml. The coefficients go to the DSP port and channel of the start
                // function.
                string flatCalFilename = sysPath.DependenciesFolderPath + "\\FlatPowerCal\\" +
                    Convert.ToString((ChannelEnum)this.parent.StartFunction.ChannelEnum) + "_" +
                    Convert.ToString((PortNumberEnum)this.parent.StartFunction.Port) + "FlatnessCal.xml";
                this.parent.DspChannel.Config.FlatPowerCalConfig(
                    this.parent.GetFlatPowerCalConfig(flatCalFilename),
                    this.parent.StartFunction.DSPPort,
                    this.parent.StartFunction.DSPChannel);
                localAction.SetOff(ActionBitField.Flag.SendFlatnessCalCoefficient);

            }



            // Built the same way as the flatness file, but under LinearPowerCal and ending in
            // LinearCal.xml.
            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendLinearCalCoefficient))
            {
                SystemPath sysPath = (SystemPath)this.parent.SysCtrl.SystemPath;
                string linCalFileName = sysPath.DependenciesFolderPath + "\\LinearPowerCal\\" +
                    Convert.ToString((ChannelEnum)this.parent.StartFunction.ChannelEnum) + "_" +
                    Convert.ToString((PortNumberEnum)this.parent.StartFunction.Port) + "LinearCal.xml";
                this.parent.DspChannel.Config.LinearPowerCalConfig(
                    this.parent.GetLinearPowerCalConfig(linCalFileName),
                    this.parent.StartFunction.DSPPort,
                    this.parent.StartFunction.DSPChannel);
                localAction.SetOff(ActionBitField.Flag.SendLinearCalCoefficient);

            }
            #endregion

            #region clear data buffer send
            // Clears the measurement data queue through ClearDataBuffers.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
            {
                this.ClearDataBuffers();

                localAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
                MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");
            }
            #endregion

            #region System Send
            // Builds and sends the measurement configuration, then sets the external trigger on
            // KittyHawk hardware.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
            {
                this.parent.DspChannel.Config.SystemMeasurement(this.GetSystemMeasConfig());

                localAction.SetOff(ActionBitField.Flag.SendSystemConfig);

                MtELWrapper.WriteInfoToEventLog("Send System Meas. Config");

                // The trigger setting here differs from the initialization phase. External sources
                // are not queried, and the external trigger is set to 1 only when the mode is
                // EXTERNAL and the system is not in its preset state. Preset state or any other
                // mode gives 0.
                if (this.parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
                {
                    if (this.parent.SysCtrl.Trigger.TriggerMode.Equals(TriggerMode.EXTERNAL))
                    {
                        if (this.parent.SysCtrl.IsInPresetState)
                        {
                            (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetExternalTrigger(0);
                        }
                        else
                        {
                            (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetExternalTrigger(1);
                        }
                    }
                    else
                    {
                        (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetExternalTrigger(0);
                    }
                }
            }
            #endregion

            #region Hw Send
            // Sends the hardware configuration built by the parent's GetHwConfig.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
            {
                this.parent.DspChannel.Config.SystemHardware(this.parent.GetHwConfig());

                localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);

                MtELWrapper.WriteInfoToEventLog("Send System Hardware");
            }
            #endregion

            #region Rcvr Cal Send
            // Receiver cals are reinterpolated after a frequency list change. The helper turns off
            // the UpdateRcvrFreqList flag on the parent's LocalAction.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
            {
                this.handleUpdateRcvrFreqListAction();
            }
            #endregion


            #region Apply Hw Cal Send
            // Sends the apply-hardware-cal configuration built by the parent.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
            {
                this.parent.DspChannel.Config.ApplyHardwareCal(this.parent.GetApplyHwConfig());

                localAction.SetOff(ActionBitField.Flag.SendApplyHwCalConfig);
                MtELWrapper.WriteInfoToEventLog("Send Apply HwCal Config");
            }
            #endregion

            #region ten MHz reference Send
            // Configures the 10 MHz reference and reads back its lock state. The helper also
            // clears the flag on the parent's LocalAction.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendTenMhzReference))
            {
                // These trace lines mark the start and end of the reference handling in the trace
                // output.
                System.Diagnostics.Trace.WriteLine("StartFreqRef");
                this.handleFrequencyReferenceAction();
                System.Diagnostics.Trace.WriteLine("StopFreqRef");
            }
            #endregion

            #region Trigger Sweep Send
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
            {
                this.parent.DspChannel.Execute.Trigger();
                localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);

                MtELWrapper.WriteInfoToEventLog("Send system TriggerSweep.");
            }
            #endregion

            #region ALC Offset Send

            // The ALC offset coefficient request is cleared without sending anything, and without
            // checking CommandPendingFlag.
            if (localAction.AnyOn(ActionBitField.Flag.SendAlcOffsetCoefficient))
            {
                localAction.SetOff(ActionBitField.Flag.SendAlcOffsetCoefficient);
            }
            #endregion

            #region Firmware Send
            // The firmware type chooses the update. NIOS sends the FPGA firmware path with 0, DSP
            // sends the firmware update files with 1, EEPROM calls UpdateEEPROM, and any other
            // type sends nothing.
            if (!this.parent.CommandPendingFlag
                && localAction.AnyOn(ActionBitField.Flag.UpdateFirmware))
            {
                try
                {
                    if (this.parent.SysCtrl.FirmwareType == FirmwareType.NIOS)
                    {
                        this.parent.DspChannel.Config.UpdateFirmware(
                            this.parent.SysCtrl.NiosFPGAFirmwarePathname, 0);

                    }
                    else if (this.parent.SysCtrl.FirmwareType == FirmwareType.DSP)
                    {
                        this.parent.DspChannel.Config.UpdateFirmware(
                            this.parent.SysCtrl.FirmwareUpdateFiles, 1);
                    }
                    else if (this.parent.SysCtrl.FirmwareType == FirmwareType.EEPROM)
                    {
                        this.parent.DspChannel.Config.UpdateEEPROM();
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(
                        "Some problem occur when trying to UpdateFirmware.", e);
                }

                // The flag is cleared even when the update threw, since the exception is only
                // logged. A failed update is not retried on the next pass.
                localAction.SetOff(ActionBitField.Flag.UpdateFirmware);
                MtELWrapper.WriteInfoToEventLog("update firmware.");
            }
            #endregion

            #region Start function Send
            // Start commands come last, so they run after every configuration sent earlier in the
            // same call.
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction) ||
                localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
            {
                // Records whether the start function was configured in this call. If it was, the
                // sweep start below is not sent as a separate command.
                bool isConfigStartSend = false;

                if (!this.parent.CommandPendingFlag
                    && localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                {
                    this.parent.ConfigureStartFunction(
                        this.parent.StartFunction.Function,
                        this.parent.StartFunction.HardwareCalType);

                    isConfigStartSend = true;
                    localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                }

                // For example, with both SendStartFunction and SendStartSweep on and nothing
                // pending, the start function is configured first, isConfigStartSend becomes true,
                // and the sweep flag is cleared without a Start command being sent.
                if (!this.parent.CommandPendingFlag
                    && localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
                {
                    System.Diagnostics.Trace.WriteLine("Start");

                    // A separate sweep start is sent only outside the initialization phase, and
                    // only when no start function was sent in this call.
                    if (this.parent.SysCtrl.InitializationPhase == false && !isConfigStartSend)
                    {
                        // In the troubleshooting state the stored start function is configured
                        // again instead of starting the measure state.
                        if (this.parent.SysCtrl.IsInTroubleshootingState)
                        {
                            this.parent.ConfigureStartFunction(this.parent.StartFunction.Function, this.parent.StartFunction.HardwareCalType);
                        }
                        else
                        {

                            // Starts the measure state on the DSP channel whose index is the
                            // active channel number. The other paths do not use this channel.
                            this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber).
                                 Execute.Start(START_FUNCTION.START_MEASURE_STATE);
                            localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                            MtELWrapper.WriteInfoToEventLog("Send System Start");
                        }
                    }
                    // The sweep flag is cleared on every path through this block, including the
                    // initialization-phase and troubleshooting cases where no sweep start was
                    // sent.
                    localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                }

            }
            #endregion


            #region Complete Action
            // Action completion reads and clears the parent's LocalAction, not the localAction
            // passed in.
            if (!this.parent.CommandPendingFlag
                && this.parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
            {
                this.parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
            }

            #endregion

        }

        /// <summary>
        /// Handle Abort Power Cal AbortCal()
        /// </summary>
        private void HandleAbortPowerCal()
        {
            // Aborts only a power calibration started with POW_CAL, and only when the parent holds
            // a power-cal object. Other start functions and a null object do nothing.
            HwCalStartFunction startFunc = this.parent.StartFunction;

            if (startFunc.Function == START_FUNCTION.POW_CAL)
            {

                if (this.parent.PowerCalKitty != null)
                {
                    ((PowerCalibration)(this.parent.PowerCalKitty)).AbortCal();
                }
                   
            }
               
        }

        #endregion


        #region Handle System Event(7)

        /// <summary>
        /// Raised again for each IF cal status event received from the KittyHawk DspExec while an
        /// IF cal runs.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<CalStatus, int>> IFCalStatusEvent;

        /// <summary>
        /// Handle Action Start Flatness Cal.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="dspTimeStamp"></param>
        public void HandleActionStartFlatnessCal(ref START_FUNCTION function, ref TIME_STAMP_STRUCT dspTimeStamp)
        {
            // The USB sensor manager and power meter are created on first use and kept on the
            // parent for later calls.
            try
            {
                // Any failure while creating or querying these objects is rethrown as a
                // VNASystemException with SYSTEM_INITIALIZATION_ERROR. The original exception is
                // not attached.
                if (this.parent.SensorManager == null)
                {
                    this.parent.SensorManager = new USBPowerSensorManager();
                }

                if (this.parent.PowerMeter == null)
                {
                    this.parent.PowerMeter = this.parent.SensorManager.GetPowerMeterForCalibration();
                }
            }
            catch
            {
                throw new VNASystemException(ExceptionEnum.SYSTEM_INITIALIZATION_ERROR,"Either the PowerMeter is not connected or there is a problem communicating with it","Power Meter error");
            }
            // The power cal runs only if both a power meter and the parent's power-cal object are
            // present. Otherwise the method returns without doing anything.
            if (this.parent.PowerMeter != null && this.parent.PowerCalKitty != null)
            {
                // PORT_1 selects port 1 and PORT_2 selects port 2. Any other port leaves the port
                // to calibrate unchanged.
                switch (this.parent.StartFunction.DSPPort)
                {
                    case PORT_NUM_TYPE.PORT_1:
                        this.parent.PowerCalKitty.SetPortToCalibrate(1);
                        break;
                    case PORT_NUM_TYPE.PORT_2:
                        this.parent.PowerCalKitty.SetPortToCalibrate(2);
                        break;
                }
                
                // The calibration runs only when the execute interface of the start function's DSP
                // channel is the KittyHawk DspExec.
                if (this.parent.PowerCalKitty != null && this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)this.parent.StartFunction.DSPChannel).Execute is Mobius_USB_Interface_KittyHawk.DspExec)
                {
                    this.parent.PowerCalKitty.RunPowerCal();
                }
            }
        }

        /// <summary>
        /// Handle Action Start Linear Cal.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="dspTimeStamp"></param>
        public void HandleActionStartLinearCal(ref START_FUNCTION function, ref TIME_STAMP_STRUCT dspTimeStamp)
        {
            // Starts the linear cal on the channel at the start function's DSP channel index. The
            // start takes the function, channel, port, target power and the caller's time stamp.
            this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)this.parent.StartFunction.DSPChannel).Execute.Start(
                function,
                this.parent.StartFunction.DSPChannel,
                this.parent.StartFunction.DSPPort,
                this.parent.StartFunction.TargetPower,
                dspTimeStamp);
        }

        /// <summary>
        /// Handle Action Start Alc cal.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="hwdWareCalType"></param>
        public void HandleActionStartAlcCal(ref START_FUNCTION function, ref HardwareCalEnum hwdWareCalType)
        {
            // Builds the ALC cal start from the cal object's GenericStart and the DSP time stamp
            // of the band being calibrated, and sends it through channel 0.
            ITimeStamp timeStamp = null;
            AlcCal AlcCalObject = (AlcCal)this.parent.Diagnostics.HardwareCal.AlcCal;

            // The modular baseband ALC cal object replaces the standard one only for
            // KITTY_POWER_MODULAR_BB.
            if (hwdWareCalType == HardwareCalEnum.KITTY_POWER_MODULAR_BB)
                AlcCalObject = (AlcCal)this.parent.Diagnostics.HardwareCal.ModularBBAlcCal;

            GenericStartThreeParam<START_FUNCTION, PORT_NUM_TYPE, POWER_METER_CHANNEL_TYPE> alcstart =
                AlcCalObject.GenericStart;

            // HIGH_BAND takes the time stamp from the active port's high-band cal info. Any other
            // band value takes it from the low-band info.
            LowHighCalBand LowHighCalBand = AlcCalObject.ActivePortPerform.BandPerform;

            if (LowHighCalBand == LowHighCalBand.HIGH_BAND)
            {
                timeStamp = ((HardwareCalStatus)AlcCalObject.ActivePortPerform.HighBandCalInfo).DspTimeStamp;
            }
            else
            {
                timeStamp = ((HardwareCalStatus)AlcCalObject.ActivePortPerform.LowBandCalInfo).DspTimeStamp;
            }

            // Converts the cal status time stamp into the DSP time stamp structure sent with the
            // start.
            TIME_STAMP_STRUCT DSPTimeStamp = ActionHelper.GetTimeStamp(timeStamp);

            // The start is always sent through channel 0, which carries the status, the
            // sub-status, MValue cast to int, and the time stamp.
            IDspChannel dspChannel = this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);

            dspChannel.Execute.StartGeneric<START_FUNCTION, PORT_NUM_TYPE>(alcstart.Status,
                alcstart.SubStatus, (int)alcstart.MValue, DSPTimeStamp);
        }

        /// <summary>
        /// Handle Action Start Lo cal.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="hwdWareCalType"></param>
        public void HandleActionStartLoCal(ref START_FUNCTION function, ref HardwareCalEnum hwdWareCalType)
        {

            // The time stamp and GenericStart come from the INT1 LO cal for LO_POWER, and from the
            // modular baseband LO cal for any other cal type.
            ITimeStamp timeStamp = null;

            LoCal loCalObject = (LoCal)this.parent.Diagnostics.HardwareCal.LoCals[IntSrcEnum.INT1];

            // For LO_POWER the time stamp follows the band being calibrated. HIGH_BAND uses
            // CalInfo and any other band uses LowBandCalInfo.
            if (hwdWareCalType == HardwareCalEnum.LO_POWER)
            {
                //use int1 otherwise port
                if (loCalObject.CurrentCalBandPerform == HardwareCalBand.HIGH_BAND)
                {
                    timeStamp = ((HardwareCalStatus)loCalObject.CalInfo).DspTimeStamp;
                }
                else
                {
                    timeStamp = ((HardwareCalStatus)loCalObject.LowBandCalInfo).DspTimeStamp;
                }
            }
            else
            {
                // The modular baseband object always uses CalInfo, whatever its current band.
                loCalObject = (LoCal)this.parent.Diagnostics.HardwareCal.ModularBBLoCal;
                timeStamp = ((HardwareCalStatus)loCalObject.CalInfo).DspTimeStamp;
            }
            
            // GenericStart is read from whichever LO object was picked above. The start goes
            // through channel 0 without an extra value argument.
            GenericStart<START_FUNCTION, LO_CAL_POWER_METER_CHANNEL_TYPE> lostart =
                loCalObject.GenericStart;

            TIME_STAMP_STRUCT DSPTimeStamp = ActionHelper.GetTimeStamp(timeStamp);

            IDspChannel dspChannel = this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);

            dspChannel.Execute.StartGeneric<START_FUNCTION, LO_CAL_POWER_METER_CHANNEL_TYPE>(lostart.Status,
                lostart.SubStatus, DSPTimeStamp);
        }

        /// <summary>
        /// Handle Action Start Trigger IF Cal.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="dspTimeStamp"></param>
        public void HandleActionStartTrigIFCal(ref START_FUNCTION function, ref TIME_STAMP_STRUCT dspTimeStamp)
        {
            //Use Channel[0] execute, cal is at preset state can't access activechannel.

            IDspChannel dspChannel = this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);

            // The status handler is attached before the hardware cal is started, so status events
            // raised by the start itself are forwarded.
            if (dspChannel.Execute is Mobius_USB_Interface_KittyHawk.DspExec)
            {
                Mobius_USB_Interface_KittyHawk.DspExec exec = (dspChannel.Execute as Mobius_USB_Interface_KittyHawk.DspExec);

                // The handler detaches itself when it sees the completion value. Each call to this
                // method attaches the handler again.
                exec.IFCalStatusEvent += new EventHandler<TwoParamEventArgs<CalStatus, int>>(exec_IFCalStatusEvent);
            }

            // Starts the IF cal with the caller's function and time stamp.
            dspChannel.Execute.StartHardwareCal(function, dspTimeStamp);

            (this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection as TransmisionReflection).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPFreqIndexConfig);

            // After the cal start, the frequency index configuration flag is set on the active
            // channel's transmission/reflection action, and the current application is committed.
            this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();

        }

        /// <summary>
        /// Forwards each IF cal status event to this class's subscribers and unsubscribes once the
        /// second argument reaches 100.
        /// </summary>
        void exec_IFCalStatusEvent(object sender, TwoParamEventArgs<CalStatus, int> e)
        {
            // The arguments are copied into a new event args object, and the original sender is
            // passed on.
            if (IFCalStatusEvent != null)
            {
                IFCalStatusEvent(sender, new TwoParamEventArgs<CalStatus, int>(e.Arg1, e.Arg2));
            }

            // When the second argument equals 100, the handler is removed from channel 0's
            // DspExec. A delegate newly built from the same method and instance matches the one
            // attached, so the removal takes effect.
            if (100 == e.Arg2)
            {
                IDspChannel dspChannel = this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel(0);

                if (dspChannel.Execute is Mobius_USB_Interface_KittyHawk.DspExec)
                {
                    Mobius_USB_Interface_KittyHawk.DspExec exec = (dspChannel.Execute as Mobius_USB_Interface_KittyHawk.DspExec);

                    // Removing by a delegate equal to the one added detaches one subscription of
                    // this handler.
                    exec.IFCalStatusEvent -= new EventHandler<TwoParamEventArgs<CalStatus, int>>(exec_IFCalStatusEvent);
                }
            }
        }

        /// <summary>
        /// Handle Action Start Power UP Self Test.
        /// </summary>
        /// <param name="dspChannel"></param>
        /// <param name="dspTimeStamp"></param>
        public void HandleActionStartPowerUpSelfTest(ref IDspChannel dspChannel, ref TIME_STAMP_STRUCT dspTimeStamp)
        {
            // If the system hold setup or the active channel uses HOLD_ON_POWER_CAL, the active
            // channel's sweep is held before the self test starts. The channel's Execute must be
            // the KittyHawk DspExec, or the cast on the next statement throws.
            if (this.parent.SysCtrl.HoldSetup.Function == HoldFunctionEnum.HOLD_ON_POWER_CAL
                || this.parent.SysCtrl.ChannelCollection.ActiveChannel.Hold.Function == HoldFunctionEnum.HOLD_ON_POWER_CAL)
                this.parent.SysCtrl.ChannelCollection.ActiveChannel.HoldSweep();
            ((Mobius_USB_Interface_KittyHawk.DspExec)(dspChannel.Execute)).StartSelfTest();
            (this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection as TransmisionReflection).AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPFreqIndexConfig);
            // After the test starts, the frequency index configuration flag is set on the active
            // channel's action and the application is committed, as the IF cal start does.
            this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.Commit();
        }
        #endregion


        #region Miscelleneous services Step (1)

        /// <summary>
        /// Clear data buffer in Measurement interface.
        /// </summary>
        public void ClearDataBuffers()
        {
            // Only the CH1 channel queue is cleared, whatever channel is active.
            this.parent.SysCtrl.HamClass.ClearChannelQueue(ChannelEnum.CH1);
        }
        #endregion


        #region Helper methods region

        /// <summary>
        /// Handle Update Rcvr Cal base on new Frequency list of current application.
        /// </summary>
        private void handleUpdateRcvrFreqListAction()
        {
            // Errors are logged, and the flag is cleared on both the success and the failure path,
            // so a failed interpolation is not retried.
            try
            {

                // Interpolation is skipped in troubleshooting mode, but the flag is still cleared.
                if (this.parent.ISysCtrl.SystemState != SystemStateEnum.TroubleshootingMode)
                {
                    // Walks the channel actions of every channel. It reinterpolates only those
                    // that have an active application action and a frequency list marked ready.
                    foreach (ChannelActions movingActions in ActionsCollection.Instance)
                    {
                        if (movingActions.ActiveAppActionObj != null
                            && movingActions.ActiveAppActionObj.ChannelComponents.FrequencySweep.FreqListReady)
                        {
                            (movingActions.ActiveAppActionObj.ChannelComponents.RcvrCalModule as RcvrCalModule).InterpolateRcvrCalDueToFreqChange();
                        }
                    }
                }

                // Clears the flag on the parent's LocalAction, not on a localAction argument,
                // since this helper takes none.
                this.parent.LocalAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog
                    ("Some problem occur when trying to update rcvrfreqlist of SystemAction.", e);

                // Also cleared here, so the request does not repeat after an exception.
                this.parent.LocalAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);

            }

        }

        /// <summary>
        /// Handle  Action frequency Reference
        /// </summary>
        private void handleFrequencyReferenceAction()
        {
            // The requested reference and the two values read back start at 0. If the
            // configuration is not KittyHawk, nothing is read back and the result below is NONE.
            int dspTenMhzRef = 0;
            uint usbTenMhzRef = 0;
            uint portTenMhzRef = 0;

            // NONE requests the internal reference (0) and EXTERNAL requests the external one (1).
            // Any other value keeps 0.
            switch (this.parent.SysCtrl.TenMHzRefConnection)
            {
                case TenMHzReference.NONE:
                    dspTenMhzRef = 0; //Use Internal Reference, There is no external Reference.
                    break;
                case TenMHzReference.EXTERNAL:
                    dspTenMhzRef = 1;//Use External Reference, Need to check lock status.
                    break;
                default:
                    break;
            }

            //Config Frequecy Reference
            try
            {
                // SetFrequencyReference applies the requested reference and fills the USB and port
                // values by reference.
                if (this.parent.DspChannel.Config is Mobius_USB_Interface_KittyHawk.DspConfig)
                {
                    (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetFrequencyReference((uint)dspTenMhzRef, ref usbTenMhzRef, ref portTenMhzRef);
                }
                //Measure Frequency reference locked
                // If( Locked  to External reference ) return Value of 1
                // else Lock to Internal.  Return Value of 0
                if (dspTenMhzRef == 1 && usbTenMhzRef == 1 && portTenMhzRef == 1) 
                {
                    // The connection is recorded as EXTERNAL only when external was requested and
                    // both read-back values are 1.
                    this.parent.SysCtrl.TenMHzRefConnection = TenMHzReference.EXTERNAL;
                }
                else
                {
                    // For example, an external request with USB 1 and port 0 falls through here.
                    // The connection is recorded as NONE and the reference is set again to
                    // internal (0).
                    this.parent.SysCtrl.TenMHzRefConnection = TenMHzReference.NONE;
                    // The reset to internal is sent only when external was requested. An internal
                    // request needs no second call.
                    if (dspTenMhzRef == 1)
                    {
                        //Set UsbTenMhzRef to internal if TenMhzRefCon == 1 external mode enum.
                        //because it is default external, need to set USB back to internal.
                        (this.parent.DspChannel.Config as Mobius_USB_Interface_KittyHawk.DspConfig).SetFrequencyReference(0, ref usbTenMhzRef, ref portTenMhzRef);   
                    }

                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(e.Message);
            }

            // The flag is cleared and the send is logged even when configuration threw, so a
            // failed reference setup is not retried.
            this.parent.LocalAction.SetOff(ActionBitField.Flag.SendTenMhzReference);

            MtELWrapper.WriteInfoToEventLog("Send TenMhzReference.");
        }

        /// <summary>
        /// Get New Frequencies index in the list for DSP.
        /// </summary>
        /// <returns>Struct of FREQ_INDEX which contain the list of frequency index.</returns>
        private FREQ_INDEX GetActiveChannelFrequencyIndex()
        {
            // Copies the active channel's frequency indexes into a FREQ_INDEX structure for the
            // DSP.
            FREQ_INDEX freqIdxStruct = new FREQ_INDEX();

            // The counts start as a single space. If the error log below shows blanks, the
            // exception happened before the list count was read.
            string count = " ";
            string listCount = " ";                

            try
            {
              
                // The index list is read from the access point of the active channel's
                // transmission/reflection application.
                List<int> freqIndexList =
                    this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.AppAccessPoint.FrequencyIndexes;

                int freqCnt = freqIndexList.Count;
                listCount = freqIndexList.Count.ToString();

                count = freqCnt.ToString();


                // The array is sized exactly to the list. An empty list gives a zero-length array,
                // and a failure before this line leaves Index unassigned in the returned
                // structure.
                freqIdxStruct.Index = new int[freqCnt];

                for (int i = 0; i < freqCnt; i++)
                {
                    freqIdxStruct.Index[i] = freqIndexList[i];
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the partly filled structure is still returned.
                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : " + count+"--"+listCount +" "+ e.Message);
            }
            return freqIdxStruct;
        }

        /// <summary>
        /// Prepare SYSTEM_MEAS_CONFIG to be sent to DSP.
        /// </summary>
        /// <returns>SYSTEM_MEAS_CONFIG update with associated value for DSP.</returns>
        private SYSTEM_MEAS_CONFIG GetSystemMeasConfig()
        {
            // Fills a new SYSTEM_MEAS_CONFIG field by field from system control, hardware cal,
            // trigger and troubleshooting settings. It is sent on every SendSystemConfig request.
            SYSTEM_MEAS_CONFIG systemMeasConfig = new SYSTEM_MEAS_CONFIG();

            #region Blank frequency
            // Both external source arrays hold four entries and are allocated before anything
            // else, so they exist even when no external sources are configured.
            systemMeasConfig.Ext_Src_addr = new uint[4];
            systemMeasConfig.Ext_Src_Pwr = new float[4];
            // BlankFreq is 1 when the system allows blank frequency, otherwise 0.
            if (this.parent.SysCtrl.IsBlankFrequency) 
            {
                //state in PIM engineering mode, or customer allow blank frequency.
                systemMeasConfig.BlankFreq = 1;
            }
            else
            {
                systemMeasConfig.BlankFreq = 0;
            }
            #endregion

            #region Source
            // ActionHelper maps the model type to the DSP model value, and the option mask is
            // passed through as an int cast to the DSP mask type.
            systemMeasConfig.System_Model = ActionHelper.GetDspModel(
                this.parent.SysCtrl.Configuration.ModelType);

            // The receiver and source frequency limits and the power limits below are copied
            // unchanged from the configuration.
            systemMeasConfig.System_Option = (SYSTEM_OPTION_MASKS)
                (int)(this.parent.SysCtrl.Configuration.OptionMask);

            systemMeasConfig.Freq_Counter_addr = (uint)this.parent.SysCtrl.GpibSetup.FrequencyCounterAddress;

            systemMeasConfig.Power_Meter_addr = (uint)this.parent.SysCtrl.GpibSetup.PowerMeterAddress;

            systemMeasConfig.LowRcvrFreq = this.parent.SysCtrl.Configuration.LowRcvrFreqFudge;

            systemMeasConfig.HighRcvrFreq = this.parent.SysCtrl.Configuration.HighRcvrFreqFudge;

            systemMeasConfig.LowSrcFreq = this.parent.SysCtrl.Configuration.LowSrcFreqFudge;

            systemMeasConfig.HighSrcFreq = this.parent.SysCtrl.Configuration.HighSrcFreqFudge;

            systemMeasConfig.LowSysPwr = this.parent.SysCtrl.Configuration.MinSrcPower;

            systemMeasConfig.HighSysPwr = this.parent.SysCtrl.Configuration.MaxSrcPower;

            
            // Level status enable is converted to an unsigned value for the DSP.
            systemMeasConfig.Lvl_Status_En = Convert.ToUInt32(this.parent.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn);

            // The trigger mode decides the DSP trigger mode and, in some cases, the trigger type.
            // EXTERNAL maps to SINGLE with the external type, EXTERNAL_MULTI_SWEEP to MULTIPLE
            // with the GPIB type, and MANUAL to PERMANENT_HOLD with the manual type.
            switch (this.parent.SysCtrl.Trigger.TriggerMode)
            {
                case TriggerMode.EXTERNAL:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.SINGLE;
                    systemMeasConfig.TriggerType = this.parent.GetDSPTriggerType(
                        this.parent.SysCtrl.Trigger.ExternalTriggerType);
                    break;
                case TriggerMode.EXTERNAL_MULTI_SWEEP:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.MULTIPLE;
                    systemMeasConfig.TriggerType = this.parent.GetDSPTriggerType(
                        this.parent.SysCtrl.Trigger.GPIBTriggerType);
                    break;
                case TriggerMode.INTERNAL:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.HOLD;
                    // INTERNAL maps to HOLD and always uses the GPIB trigger type.
                    systemMeasConfig.TriggerType = TRIGGER_TYPE.GPIB;                    
                    break;
                case TriggerMode.MANUAL:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.PERMANENT_HOLD;
                    systemMeasConfig.TriggerType = this.parent.GetDSPTriggerType(
                        this.parent.SysCtrl.Trigger.ManualTriggerType);
                    break;
                case TriggerMode.MANUAL_ONE_SWEEP:
                    // The one-sweep manual mode and both attainment modes set only the trigger
                    // mode, so TriggerType keeps the new structure's default. Modes not listed set
                    // neither field.
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.MULTIPLE;                   
                    break;
                case TriggerMode.ATTAINMENT_MULTI_SWEEP:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.OD_MULTI_SWEEP;
                    break;
                case TriggerMode.ATTAINMENT_ONE_SWEEP:
                    systemMeasConfig.TriggerMode = TRIGGER_MODE.OD_ONE_SWEEP;
                    break;
                default:break;
            }


            if (this.parent.SysCtrl.Trigger.TriggerPostiveEdge)
            {
                systemMeasConfig.Ext_Trig_Edge = EXT_TRIG_EDGE_TYPE.EXT_TRIG_POS_EDGE;
            }
            else
            {
                systemMeasConfig.Ext_Trig_Edge = EXT_TRIG_EDGE_TYPE.EXT_TRIG_NEG_EDGE;
            }

            if (this.parent.SysCtrl.Trigger.IsTriggerHandshakeOn)
            {
                systemMeasConfig.TriggerHandshakeEn = 1;
            }
            else
            {
                systemMeasConfig.TriggerHandshakeEn = 0;
            }

            systemMeasConfig.Trig_Delay = this.parent.SysCtrl.Trigger.TriggerDelay;

            // Each of the four external sources supplies its address and target power, with the
            // loop index cast to ExtSrcEnum. When the collection is null, the arrays keep their
            // zero values.
            if (this.parent.SysCtrl.ExternalSrcs != null)            
            {
                for (int i = 0; i < 4; i++)
                {
                    systemMeasConfig.Ext_Src_addr[i] = (uint)this.parent.SysCtrl.ExternalSrcs[(ExtSrcEnum)i].Address;
                    systemMeasConfig.Ext_Src_Pwr[i] = ((ExternalSrcPower)this.parent.SysCtrl.ExternalSrcs[(ExtSrcEnum)i].SrcPowerConfig).GetTargetPwr();
                }
            }
           
            // Gain ranging enable is taken directly from the sampler bounce bit.
            systemMeasConfig.GainRangingEn = this.parent.Diagnostics.TroubleShooting.SamplerBounceBit;

            ITroubleShooting ts = this.parent.Diagnostics.TroubleShooting;

            // Each troubleshooting switch that follows is turned into 1 when enabled and 0 when
            // disabled.
            if (ts.SpurCheckEnabled)
                systemMeasConfig.SpurCheckEn = 1;
            else
                systemMeasConfig.SpurCheckEn = 0;

            if (ts.CommonOffsetEnabled)
                systemMeasConfig.comm_ofst_en = 1;
            else
                systemMeasConfig.comm_ofst_en = 0;

            if (ts.AntiAliasFilteringEnabled)
                systemMeasConfig.auto_aaf = 1;
            else
                systemMeasConfig.auto_aaf = 0;
            systemMeasConfig.aaf_value = ts.AntiAliasFilteringValue;

            // In automatic mode the IF A/D frequency type is fixed to LOW. Otherwise ActionHelper
            // maps the chosen setting.
            if (ts.IFAnalogDigitalFreq == IFAnalogDigitalFreqEnum.AUTOMATIC)
            {
                systemMeasConfig.auto_IF_AD_Freq = 1;
                systemMeasConfig.IF_AD_Freq_Type = IF_AD_FREQ_TYPE.LOW; //combit with system default low because auto always low ad
            }
            else
            {
                systemMeasConfig.auto_IF_AD_Freq = 0;
                systemMeasConfig.IF_AD_Freq_Type = ActionHelper.GetDSPIFAnalogDigitalFreqType(ts.IFAnalogDigitalFreq);
            }


            // In automatic mode the IF measurement mux input is fixed to SEMI_WIDE. Otherwise the
            // selected band is mapped by ActionHelper.
            if (ts.IFMeasMuxInputMode == IFMeasBandEnum.AUTOMATIC)
            {
                systemMeasConfig.auto_IF_meas_mux_input = 1;
                systemMeasConfig.IF_meas_mux_input = IF_MEAS_BAND_TYPE.SEMI_WIDE;
            }
            else
            {
                systemMeasConfig.auto_IF_meas_mux_input = 0;
                systemMeasConfig.IF_meas_mux_input = ActionHelper.GetDSPIFMeasBandType(ts.IFMeasMuxInputMode);
            }

            if (ts.IFMeasPathEnabled)
                systemMeasConfig.IF_Meas_Path_en = 1;
            else
                systemMeasConfig.IF_Meas_Path_en = 0;

            if (ts.IFAmpLowGainEnabled)
                systemMeasConfig.IF_Amp_Low_Gain = 1;
            else
                systemMeasConfig.IF_Amp_Low_Gain = 0;

            // IFBW enhancement is read from system control rather than from troubleshooting.
            if (this.parent.SysCtrl.IsIFBWEnhancer)
                systemMeasConfig.IFBW_Enhance_En = 1;
            else
                systemMeasConfig.IFBW_Enhance_En = 0;
            #endregion

            // The structure is returned to the caller, which sends it through SystemMeasurement.
            return systemMeasConfig;
        }
        #endregion

    }
}
