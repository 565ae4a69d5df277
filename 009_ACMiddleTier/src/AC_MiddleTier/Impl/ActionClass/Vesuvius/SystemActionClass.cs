/*
 * Turns pending action flags into instrument commands for the system-wide part of the state
 * machine, and runs the hardware calibrations that need a power meter. Callers pass an
 * ActionBitField by reference; a handler tests its flag, sends the matching command through the
 * parent's DSP channel or the mobius2 driver, and usually clears the flag so a later pass does not
 * repeat it. PerformActionInitializationPhase serves the initialization column and sets SendInit
 * at its end. PerformAction serves later states, holds most work while the parent reports a
 * pending command, and can restart the active channel's sweep after stopping it for a
 * configuration change. The calibration handlers read channel and port settings from the parent's
 * SysCtrl, run a calibration object's Perform, and on success copy its results into the Krakatoa
 * DspConfig of the chosen channel, while private helpers build the system measurement structure
 * and map enums to driver codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

//middle tier assembly
using static AC_MiddleTier.Impl.Channel;
using AC_MiddleTier.Impl.Sweep;

//middle tier interface
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;


//middle tier DSP Driver
using Mobius_USB_Interface;
using Mobius_USB_Interface_Krakatoa;

//middle tier DSP Driver inteface
using RalleRa;

//DSP common middle tier driver wrapper 
using AC_IntCommonInterfaces;
//Event Log
using BrireZo;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.ActionClass.Vesuvius
{
    /// <summary>
    /// Implements the system action handlers behind IISystemActionClass for one parent
    /// SystemAction; the flags, start and stop functions, SysCtrl settings, calibration objects and
    /// power meter all live on the parent, and this class holds only that reference and the driver
    /// handle.
    /// </summary>
    internal class SystemActionClass : IISystemActionClass
    {
        /// <summary>
        /// Every flag, function selection, calibration object and SysCtrl setting is read and
        /// written through this reference; this class keeps no other state between calls.
        /// </summary>
        private SystemAction parent;  // creator of this class
        /// <summary>
        /// Driver handle used for self-test, ready-for-trigger, reference tuning and version-info
        /// calls; it may be null, and the self-test, NIOS query and reference branches test it
        /// before use and then still clear their flags.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2;
        

        /// <summary>
        /// Stores both references without checking them; every handler later dereferences parent,
        /// so a null parent fails on the first call that reaches it.
        /// </summary>
        public SystemActionClass(SystemAction parent, Mobius_USB_Interface.IMobius mobius2)
        {
            this.parent = parent;
            this.mobius2 = mobius2;
            
            
        }
        #region ISystemActionClass Members

        /// <summary>
        /// Runs the power-on self-test only when SendStartFunction is set and the parent's start
        /// function is the power-up self-test. It stops the sweep, triggers the test into the
        /// result store that matches the model, then reads the matching time-base calibration
        /// structure. The flag is cleared and InPwrUpSelfTest reset even when mobius2 is null, so
        /// the request is consumed once either way.
        /// </summary>
        public void PerformPowerUpSelfTest(ref ActionBitField localAction)
        {
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction) && parent.StartFunction.Function == DspConst.START_FUNCTION.START_POWERUP_SELFTEST)
            {
                if (mobius2 != null)
                {
                    // The sweep is stopped before the test is triggered and outside the try block,
                    // so an exception from StopSweep is not caught here and the flag stays set.
                    mobius2.StopSweep();

                    // Any exception from the trigger is logged and swallowed; the method still
                    // reads calibration data and clears the flag as if the test had been sent.
                    try
                    {
                        if (parent.SysCtrl.ValleNor == MTEnum.ValleNor.VESUVIUS)
                        {
                            // The two models write into separate result stores, SelfTestsResults
                            // and SelfTestsResultsK; for any other model no test is triggered, but
                            // the calibration read and flag clearing below still run.
                            this.mobius2.TriggerSelfTest(parent.Diagnostics.SelfTest.SelfTestsResults, MTEnum.SelfTestType.POWER_ON);
                            
                        }
                        else if (parent.SysCtrl.ValleNor == MTEnum.ValleNor.KRAKATOA)
                        {
                            this.mobius2.TriggerSelfTest(parent.Diagnostics.SelfTest.SelfTestsResultsK, MTEnum.SelfTestType.POWER_ON);

                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message + ": PerformPowerUpSelfTest in SystemActionVesuvius.cs");
                    }
                    if (parent.SysCtrl.ValleNor == MTEnum.ValleNor.VESUVIUS)
                    {
                        // The cast comes before the type test, so the test is false only when the
                        // property is null; a non-null object of another type would throw at the
                        // cast.
                        if (((VesuviusCal)parent.Diagnostics.HardwareCal.VesuviusCal) is VesuviusCal)
                        {
                            ((VesuviusCal)parent.Diagnostics.HardwareCal.VesuviusCal).GetTimeBaseCalStruct();
                        }
                    }
                    else if (parent.SysCtrl.ValleNor == MTEnum.ValleNor.KRAKATOA)
                    {
                        if (((KrakatoaCal)parent.Diagnostics.HardwareCal.KrakatoaCal) is KrakatoaCal)
                        {
                            ((KrakatoaCal)parent.Diagnostics.HardwareCal.KrakatoaCal).GetTimeBaseCalStruct();
                        }
                    }
                    else
                    {
                        //this will not be the case but doing this for safe side
                        MtELWrapper.WriteInfoToEventLog("NIVNA model not recognized in the power on self test method");
                    }

                }

                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Start Function");

                // Cleared after the start function flag, so the parent sees the self-test phase as
                // over once this branch has run, whether or not the trigger succeeded.
                parent.InPwrUpSelfTest = false;

            }

            // In simulation mode every flag in the field is cleared, including ones this method
            // does not handle, so nothing is left set for the caller to act on.
            if (parent.SysCtrl.IsSimulationMode)
                localAction.ClearField();
        }
        /// <summary>
        /// Method to implement called from the StateTransitionMatrix class for the 
        /// Initialization Column System Actions
        /// 
        /// 
        /// </summary>
        /// <param name="localAction"></param>
        public void PerformActionInitializationPhase(ref ActionBitField localAction)
        {

            // handle instrument setting
            if (localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
            {
                // The PwrDutAut request is only acknowledged and logged here; no command is sent
                // to the hardware in this pass.
                localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");
            }


            // handle something here that needs to be done under all circumstances
            if (localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
            {

                // The stop is issued before any configuration command in this pass, so the rest of
                // the method works on a stopped sweep. An explicit SendStopSweep is honoured even
                // while a command is pending; otherwise any remaining flag triggers the same
                // default stop, but only when no command is pending.
                parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Stop");
            }
            else if (!parent.CommandPendingFlag && localAction.AnyOn())
            {
                // Unlike PerformAction, this branch sets no restart marker and leaves the flag
                // that caused it set for its own handler below; this method never restarts the
                // sweep, since SendStartSweep is only cleared at the end.
                parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
            }

            if (localAction.AnyOn(ActionBitField.Flag.GetNIOSQuery))
            {
                
                // The two tests read a new bit field built from the parent's mask, while the
                // clears act on the shared NiosQueryBit, so each request bit is tested once and
                // cleared as soon as it is handled.
                UShortBitFieldClass Nios = new UShortBitFieldClass(parent.SysCtrl.NiosQueryBit.Mask);

                if (Nios.AnyOn(UShortBitFieldClass.Flag.GetTemperature))
                {
                    MtELWrapper.WriteInfoToEventLog("GetTemperature send");
                    // The temperature reading goes out through the parent's DSP channel query, not
                    // through mobius2, and its bit is cleared right after the request.
                    parent.DspChannel.Query.GetTemperatureSensor();
                    parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetTemperature);
                }

                if (Nios.AnyOn(UShortBitFieldClass.Flag.GetReadyForTrigger))
                {
                    if (mobius2 != null)
                    {
                        MtELWrapper.WriteInfoToEventLog("GetReadyForTrigger send");
                        mobius2.GetReadyForTrigger();
                    }                    
                    // The ready-for-trigger bit is cleared whether or not mobius2 exists, so a
                    // missing driver drops the request instead of leaving it pending.
                    parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetReadyForTrigger);
                }

                localAction.SetOff(ActionBitField.Flag.GetNIOSQuery);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
            {
                // false here versus true in PerformAction is the only difference between the two
                // active-channel paths; what the argument changes lies in SetupActiveChannels.
                parent.SetupActiveChannels(false);
                localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Active Chan Config");
            }

            
            // Handle a system configuration
            if (localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
            {//NEW FOR NIVNA3
                try
                {
                    // GetSystemMeasConfig reads trigger, reference and FPGA-version settings; a
                    // failure while building or sending the structure, such as a non-numeric
                    // BackplaneFPGAVersion, is logged to the middle-tier source and the flag is
                    // still cleared below, so the configuration is not retried on the next pass.
                    parent.DspChannel.Config.SystemMeasurement(this.GetSystemMeasConfig());
                    
                }
                catch (Exception ex)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.LOG_MIDDLE_TIER, ex.Message + ": PerformInitializationPhase in the SystemActionVesuvius.cs file");
                    
                } 

                localAction.SetOff(ActionBitField.Flag.SendSystemConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Measure Config");
            }

            
            // Gated on CommandPendingFlag: while a command is pending the flag stays set and the
            // serial number goes out on a later pass.
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendSerialNumber))
            {
                parent.DspChannel.Config.SendSerialNumber(parent.SysCtrl.LastSendSerialNum);
                localAction.SetOff(ActionBitField.Flag.SendSerialNumber);
                MtELWrapper.WriteInfoToEventLog("Send SerialNumber.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendTenMhzReference))
            {
                if (mobius2 != null)
                {
                    // Maps the 10 MHz reference connection to the byte the driver takes:
                    // INT_REF_OUT gives 0, EXT_REF_OUT gives 1, EXT_REF_10MHzReferenceInput gives
                    // 2, and any other value keeps the initial 0. For example, an external
                    // reference output sends refOut 1.
                    Int32 intRefOut = 0;
                    switch (parent.SysCtrl.TenMHzRefConnection)
                    {
                        case MTEnum.TenMHzReference.INT_REF_OUT:
                            intRefOut = 0;
                            break;
                        case MTEnum.TenMHzReference.EXT_REF_OUT:
                            intRefOut = 1;
                            break;
                        case MTEnum.TenMHzReference.EXT_REF_10MHzReferenceInput:
                            intRefOut = 2;
                            break;

                    }
                    // intRefOut can only be 0, 1 or 2 at this point, so the byte conversion cannot
                    // overflow.
                    byte refOut = Convert.ToByte(intRefOut);
                    try
                    {
                        // A false return and a thrown exception are both only logged; the flag is
                        // cleared below either way, so a failed tuning is not retried
                        // automatically.
                        if (!mobius2.WriteRefTuning(refOut))
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in call to WriteRefTuning.");
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message + ": PerformActionInitializationPhase in SystemActionVesuvius.cs");
                    }
                }
                localAction.SetOff(ActionBitField.Flag.SendTenMhzReference);
                MtELWrapper.WriteInfoToEventLog("Send TenMhzReference.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendHundredMhzReference))
            {
                if (mobius2 != null)
                {
                    // Same mapping as the 10 MHz branch but read from HundredMHzRefConnection:
                    // internal output 0, external output 1, 100 MHz reference input 2, anything
                    // else 0; the byte goes to the same WriteRefTuning call.
                    Int32 intRefOut = 0;
                    switch (parent.SysCtrl.HundredMHzRefConnection)
                    {
                        case MTEnum.HundredMHzReference.INT_REF_OUT:
                            intRefOut = 0;
                            break;

                        case MTEnum.HundredMHzReference.EXT_REF_OUT:
                            intRefOut = 1;
                            break;

                        case MTEnum.HundredMHzReference.EXT_REF_100MHzReferenceInput:
                            intRefOut = 2;
                            break;

                    }
                    byte refOut = Convert.ToByte(intRefOut);
                    try
                    {
                        if (!mobius2.WriteRefTuning(refOut))
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in call to WriteRefTuning.");
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message);
                    }
                }
                localAction.SetOff(ActionBitField.Flag.SendHundredMhzReference);
                MtELWrapper.WriteInfoToEventLog("Send HundredMhzReference.");
            }

            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.UpdateFirmware))
            {
                // NIOS_SINGLE_FILE sends the single FPGA pathname with mode 0; every other
                // firmware type sends the FirmwareUpdateFiles collection with mode 1.
                if (parent.SysCtrl.FirmwareType == MTEnum.FirmwareType.NIOS_SINGLE_FILE)
                {
                    parent.DspChannel.Config.UpdateFirmware(parent.SysCtrl.NiosFPGAFirmwarePathname, 0);
                }
                else
                {
                    parent.DspChannel.Config.UpdateFirmware(parent.SysCtrl.FirmwareUpdateFiles, 1);
                }

                localAction.SetOff(ActionBitField.Flag.UpdateFirmware);
                MtELWrapper.WriteInfoToEventLog("update firmware.");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
            {

                
                // No hardware configuration is sent during initialization; the flag is only
                // cleared and logged, whereas PerformAction calls SystemHardware for the same
                // flag.
                localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Hardware");
            }

            if (localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
            {


                // A receiver frequency list update is acknowledged by clearing the flag; nothing
                // is sent.
                localAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);

            }

            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
            {
                // Applying hardware calibration at start-up pulls ALC data and then LO data from
                // NIOS into every Krakatoa channel configuration, in that order, and runs only
                // when no command is pending.
                this.HandleALCFetchDataOnStartup();
                this.GetLORelatedListsOnStartup();

                localAction.SetOff(ActionBitField.Flag.SendApplyHwCalConfig);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
            {
                // The hold command is sent first; for CHOP_OFF and ON, when the hold setup does
                // not keep RF on, the parent then puts RF power into its off state.
                parent.DspChannel.Execute.Hold(this.parent.HoldFunction);
                if (this.parent.HoldFunction == DspConst.HOLD_FUNCTION.CHOP_OFF || this.parent.HoldFunction == DspConst.HOLD_FUNCTION.ON)
                {
                    if (parent.SysCtrl.HoldSetup.HoldCondition.RF == false)
                    {
                        parent.SysCtrl.HandleRFPowerOffState();
                    }
                }
                localAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Hold");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep))
            {
                // The unhold sends the parent's stored unhold function; if hold and unhold are
                // both set in one pass, hold goes out first and unhold right after.
                parent.DspChannel.Execute.UnHold(this.parent.UnHoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
            {
                // The trigger is sent after any hold or unhold in the same pass.
                parent.DspChannel.Execute.Trigger();
                localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
            {
                // never used

                localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);
            }

            // first time through after the password is actioned will send the start function
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
            {
                // The start function is configured from the parent's stored function and hardware
                // calibration type; during initialization no sweep start follows it.
                parent.ConfigureStartFunction(this.parent.StartFunction.Function, this.parent.StartFunction.HardwareCalType);
                localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                MtELWrapper.WriteInfoToEventLog("Send Start Function");
            }

            if (localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                // send the stop function
                if (this.parent.StopFunction == DspConst.STOP_FUNCTION.ABORT_CAL_STATE)
                {
                    // ABORT_CAL_STATE is sent with the stop function alone; every other stop
                    // function is sent with 10 as a second argument.
                    parent.DspChannel.Execute.Stop(this.parent.StopFunction);
                    localAction.SetOff(ActionBitField.Flag.DSPStopFunction);
                }
                else
                {
                    parent.DspChannel.Execute.Stop(this.parent.StopFunction, 10);  //backlash
                    localAction.SetOff(ActionBitField.Flag.SendStopFunction);
                }
                MtELWrapper.WriteInfoToEventLog("Send System Stop Function");
            }

            // after all of these call backs are done, ONLY handle the couple of DSP actions that 
            // don't involve stopping the sweeping NIOS

            if (localAction.AnyOn(ActionBitField.Flag.SendStartSweep))
            {
                // The start-sweep request is discarded here without starting anything, in line
                // with the note above about handling only non-stopping DSP actions at this point.
                localAction.SetOff(ActionBitField.Flag.SendStartSweep);
            }

            // Marks on the parent that the initialization pass has run; it is set on every call,
            // whatever flags were present.
            parent.SendInit = true;

        }


        /// <summary>
        /// Handles the action flags outside initialization. Most handlers wait while the parent's
        /// CommandPendingFlag is set, leaving their flag on for a later pass; the LEARN wait,
        /// GetNIOSQuery, SendAlcOffsetCoefficient and the start-sweep test do not. A stop caused by
        /// any configuration flag sets bRestart, and the start section at the end then restarts the
        /// active channel's measurement unless a start function was configured in the same pass or
        /// SysCtrl is still in its initialization phase.
        /// </summary>
        public void PerformAction(ref ActionBitField localAction)
        {
            // Set when this pass stops the sweep for a configuration change, and consumed by the
            // start section at the end of the method.
            bool bRestart = false;//started in INACT LOCAL

            // In LEARN state the call blocks until the self-test signals completion, with no
            // timeout, so all flags in this pass wait behind a running self-test.
            if (parent.SysCtrl.SystemState == MTEnum.SystemStateEnum.LEARN)
            {
                ((SelfTest)parent.SysCtrl.Diagnostics.SelfTest).SelfTestCompleteEvent.WaitOne();
            }

            // The clear-data-buffer and limit-result requests only have their flags cleared; no
            // command is sent for either.
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
            {
                
                localAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendLimitResult))
            {
                


                localAction.SetOff(ActionBitField.Flag.SendLimitResult);
            }


            // handle instrument setting
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendPwrDutAut))
            {
                // Only acknowledged and logged, but unlike the initialization pass it waits while
                // a command is pending.
                localAction.SetOff(ActionBitField.Flag.SendPwrDutAut);
                MtELWrapper.WriteInfoToEventLog("Send PwrDutAut Stop");
            }


            // handle something here that needs to be done under all circumstances
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendStopSweep))
            {
                // An explicit stop leaves bRestart false, so the sweep is not restarted afterwards
                // unless SendStartSweep is also set.
                parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                localAction.SetOff(ActionBitField.Flag.SendStopSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Stop");
            }
            else if (
                !parent.CommandPendingFlag &&
                localAction.AnyOn(ActionBitField.Flag.UpdateFreqList |
                ActionBitField.Flag.UpdatePowerList |
                ActionBitField.Flag.UpdateTimeList |
                ActionBitField.Flag.SendFreqList |
                ActionBitField.Flag.SendFreqTable |
                ActionBitField.Flag.SendStopSweep |
                ActionBitField.Flag.SendStartSweep |
                ActionBitField.Flag.SendHoldSweep |
                ActionBitField.Flag.SendUnHoldSweep |
                ActionBitField.Flag.SendTriggerSweep |
                ActionBitField.Flag.SendMeasConfig |
                ActionBitField.Flag.SendSystemConfig |
                ActionBitField.Flag.SendHardwareConfig |
                ActionBitField.Flag.SendALCFreqList |
                ActionBitField.Flag.SendActiveChanConfig |
                ActionBitField.Flag.SendSegSweepConfig |
                ActionBitField.Flag.SendPowerList |
                ActionBitField.Flag.SendPowerIndex |
                ActionBitField.Flag.SendPassThrougMode |
                ActionBitField.Flag.SendALCCoefficient |
                ActionBitField.Flag.SendFlatnessCalCoefficient |
                ActionBitField.Flag.SendLinearCalCoefficient |
                ActionBitField.Flag.SendStartFunction |
                ActionBitField.Flag.SendStopFunction |
                ActionBitField.Flag.SendFreqIndex |
                ActionBitField.Flag.ClearDataBuffer |
                ActionBitField.Flag.ReconfigureDataBuffer |
                ActionBitField.Flag.RegeneratePCFromZero |
                ActionBitField.Flag.SendPwrDutAut |
                ActionBitField.Flag.SendDataPointAttributes |
                ActionBitField.Flag.SendIFGainRangingConfig |
                ActionBitField.Flag.SendTBSWriteLatchInfoConfig |
                ActionBitField.Flag.SendTBSFreqTableConfig |
                ActionBitField.Flag.SendTBSDacNumberList |
                ActionBitField.Flag.SendTBSInitFreqTableConfig |
                ActionBitField.Flag.SendTBSALCConfig |
                ActionBitField.Flag.SendLimitResult |
                ActionBitField.Flag.SendTBSAllFreqTableConfig |
                ActionBitField.Flag.LocalPassThru |
                ActionBitField.Flag.ResetAvgCount |
                ActionBitField.Flag.SendAlcOffsetCoefficient |
                ActionBitField.Flag.SendApplyHwCalConfig |
                ActionBitField.Flag.SendExtAnalogOutConfig |
                ActionBitField.Flag.SendAllFlatnessCalCoefficient |
                ActionBitField.Flag.SendInstrumentSetting |
                ActionBitField.Flag.SendLoadedHardwareCalConfig |
                ActionBitField.Flag.UpdateRcvrFreqList |
                ActionBitField.Flag.SendAllLinearCalCoefficient |
                ActionBitField.Flag.UpdatePwrSlopeList |
                ActionBitField.Flag.SendMeasTranslationConfig |
                ActionBitField.Flag.SendGenChannelConfig |
                ActionBitField.Flag.PerformIFNormalization |
                ActionBitField.Flag.CollectQData |
                ActionBitField.Flag.SendSerialNumber |
                ActionBitField.Flag.UpdateFirmware |
                ActionBitField.Flag.GetNIOSQuery |
                ActionBitField.Flag.SendTenMhzReference |
                ActionBitField.Flag.SendHundredMhzReference |
                ActionBitField.Flag.SetGetFirstUseTimeStamp |
                ActionBitField.Flag.SendTBSInitLOVCOTunning |
                ActionBitField.Flag.SendSerialNumberMolly |
                ActionBitField.Flag.SendTBSInitDefault |
                ActionBitField.Flag.SendMeasurementConfig))
            {
                // Any one of the listed flags stops the sweep and marks it for restart. Example:
                // with only SendHoldSweep set and no command pending, the sweep is stopped here,
                // the hold is sent below, and the start section then restarts the active channel.
                // SendStopSweep is in the list, but that case is taken by the branch above.
                parent.DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.DEFAULT_STOP);
                bRestart = true;
                MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
            }


            if (localAction.AnyOn(ActionBitField.Flag.GetNIOSQuery))
            {
               // Same NIOS query handling as in the initialization pass, but not held back by a
               // pending command.
               UShortBitFieldClass Nios = new UShortBitFieldClass(parent.SysCtrl.NiosQueryBit.Mask);

                if (Nios.AnyOn(UShortBitFieldClass.Flag.GetTemperature))
                {
                    MtELWrapper.WriteInfoToEventLog("GetTemperature send");
                    parent.DspChannel.Query.GetTemperatureSensor();
                    parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetTemperature);
                }

                if (Nios.AnyOn(UShortBitFieldClass.Flag.GetReadyForTrigger))
                {
                    if (mobius2 != null)
                    {
                        MtELWrapper.WriteInfoToEventLog("GetReadyForTrigger send");
                        mobius2.GetReadyForTrigger();
                    }
                    parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetReadyForTrigger);
                }

                localAction.SetOff(ActionBitField.Flag.GetNIOSQuery);
            }

            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendSerialNumberMolly))
            {
                // When both serial-number flags are set in one pass, the Molly serial number is
                // sent before the standard one.
                parent.DspChannel.Config.SendSerialNumberMolly(parent.SysCtrl.LastSendSerialNumMolly);

                localAction.SetOff(ActionBitField.Flag.SendSerialNumberMolly);
                MtELWrapper.WriteInfoToEventLog("Molly SerialNumber Set.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendSerialNumber))
            {
                parent.DspChannel.Config.SendSerialNumber(parent.SysCtrl.LastSendSerialNum);
                localAction.SetOff(ActionBitField.Flag.SendSerialNumber);
                MtELWrapper.WriteInfoToEventLog("Send SerialNumber.");
            }


            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                // The first switch does the stop function's work: the two save cases send the
                // manual calibration's DAC number for 10 MHz or 100 MHz, and every other stop
                // function aborts the running power calibration unless the parent forbids aborts.
                int dacNumber;

                switch (parent.StopFunction)
                {
                    case DspConst.STOP_FUNCTION.STOP_FOR_SAVE_10MHZ_DAC_STATE:
                        dacNumber = (int)parent.Diagnostics.HardwareCal.TenMHzCal.ManualCal.DacNumber;
                        parent.DspChannel.Execute.Save10MHzDacNum(dacNumber);
                        break;

                    case DspConst.STOP_FUNCTION.STOP_FOR_SAVE_100MHZ_DAC_STATE:
                        dacNumber = (int)this.parent.Diagnostics.HardwareCal.HundredMHzCal.ManualCal.DacNumber;
                        this.parent.DspChannel.Execute.Save100MHzDacNum(dacNumber);
                        break;


                    default:
                        if (!parent.AbortNotAllowed)
                        {
                            HandleAbortPowerCal();
                        }
                        break;
                }

                // The flag is cleared before the second switch, which runs only when aborts are
                // allowed and, apart from ABORT_CAL_STATE, which also aborts the power
                // calibration, only writes the log entry that matches the stop function.
                localAction.SetOff(ActionBitField.Flag.SendStopFunction);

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
                        case DspConst.STOP_FUNCTION.ABORT_TRIGGER_SELFTEST:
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


            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendInstrumentSetting))
            {
                // never used
                localAction.SetOff(ActionBitField.Flag.SendInstrumentSetting);
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendTenMhzReference))
            {
                if (mobius2 != null)
                {
                    // Same reference mapping as in the initialization pass: 0, 1 or 2 by
                    // connection, 0 for any other value.
                    Int32 intRefOut = 0;
                    switch (parent.SysCtrl.TenMHzRefConnection)
                    {
                        case MTEnum.TenMHzReference.INT_REF_OUT:
                            intRefOut = 0;
                            break;
                        case MTEnum.TenMHzReference.EXT_REF_OUT:
                            intRefOut = 1;
                            break;
                        case MTEnum.TenMHzReference.EXT_REF_10MHzReferenceInput:
                            intRefOut = 2;
                            break;

                    }
                    byte refOut = Convert.ToByte(intRefOut);
                    try
                    {
                        if (!mobius2.WriteRefTuning(refOut))
                        {
                            MtELWrapper.WriteErrorToEventLog("Error in call to WriteRefTuning.");
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message + "PerformAction in the SystemActionVesuvius.cs");
                    }
                }
                localAction.SetOff(ActionBitField.Flag.SendTenMhzReference);
                MtELWrapper.WriteInfoToEventLog("Send TenMhzReference.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendHundredMhzReference))
            {
                if (mobius2 != null)
                {
                    Int32 intRefOut = 0;
                    switch (parent.SysCtrl.HundredMHzRefConnection)
                    {
                        case MTEnum.HundredMHzReference.INT_REF_OUT:
                            intRefOut = 0;
                            break;
                        case MTEnum.HundredMHzReference.EXT_REF_OUT:
                            intRefOut = 1;
                            break;
                        case MTEnum.HundredMHzReference.EXT_REF_100MHzReferenceInput:
                            intRefOut = 2;
                            break;

                    }
                    byte refOut = Convert.ToByte(intRefOut);
                    try
                    {
                        parent.DspChannel.Config.SystemMeasurement(this.GetSystemMeasConfig());
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message + "PerformAction in the SystemActionVesuvius.cs file");
                    }
                }

                // The flag is cleared and the entry logged whether or not mobius2 exists, so the
                // request is consumed in one pass.
                localAction.SetOff(ActionBitField.Flag.SendHundredMhzReference);
                MtELWrapper.WriteInfoToEventLog("Send HundredMhzReference.");
            }

            if (!this.parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.UpdateFirmware))
            {
                // Same firmware rule as the initialization pass: single-file NIOS firmware uses
                // the pathname with mode 0, anything else the file collection with mode 1.
                if (parent.SysCtrl.FirmwareType == MTEnum.FirmwareType.NIOS_SINGLE_FILE)
                {
                    parent.DspChannel.Config.UpdateFirmware(parent.SysCtrl.NiosFPGAFirmwarePathname, 0);
                }
                else
                {
                    parent.DspChannel.Config.UpdateFirmware(parent.SysCtrl.FirmwareUpdateFiles, 1);
                }

                localAction.SetOff(ActionBitField.Flag.UpdateFirmware);
                MtELWrapper.WriteInfoToEventLog("update firmware.");
            }


            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendLoadedHardwareCalConfig))
            {
                HardwareCal hardwareCal;
                // The cast requires the diagnostics object to be a HardwareCal. Only the TENMHZ
                // and HUNDREDMHZ loaded calibrations send their stored setup, and any other
                // current calibration name just has the flag cleared.
                hardwareCal = (HardwareCal)parent.Diagnostics.HardwareCal;

                switch (hardwareCal.CurrentLoadCal.CurrentCalName)
                {
                    case MTEnum.HardwareCalEnum.TENMHZ:
                        parent.DspChannel.Execute.LoadedTenMHzCal(((TenMHzCal)parent.Diagnostics.HardwareCal.TenMHzCal).LoadedCalSetup);
                        break;

                    case MTEnum.HardwareCalEnum.HUNDREDMHZ:
                        parent.DspChannel.Execute.LoadedHundredMHzCal(((HundredMHzCal)parent.Diagnostics.HardwareCal.HundredMHzCal).LoadedCalSetup);
                        break;
                }

                localAction.SetOff(ActionBitField.Flag.SendLoadedHardwareCalConfig);
                MtELWrapper.WriteInfoToEventLog("Send Loaded Cal.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendActiveChanConfig))
            {
                // true is passed here, where the initialization pass passes false.
                parent.SetupActiveChannels(true);
                localAction.SetOff(ActionBitField.Flag.SendActiveChanConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Active Chan.");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendFlatnessCalCoefficient))
            {
                // Flatness and linear coefficient requests are only cleared in this pass; no
                // coefficients are sent from here.
                localAction.SetOff(ActionBitField.Flag.SendFlatnessCalCoefficient);
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendLinearCalCoefficient))
            {
                localAction.SetOff(ActionBitField.Flag.SendLinearCalCoefficient);
            }


            // Handle a system configuration
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendSystemConfig))
            {//NEW FOR NIVNA3
                try
                {
                    // Same system measurement send as the initialization pass; errors are logged
                    // to the middle-tier source and the flag is cleared regardless.
                    parent.DspChannel.Config.SystemMeasurement(this.GetSystemMeasConfig());
                }
                catch (Exception ex)
                {
                    ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.LOG_MIDDLE_TIER, ex.Message + ": PerformInitializationPhase in the SystemActionVesuvius.cs file");
                }
                
                localAction.SetOff(ActionBitField.Flag.SendSystemConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Meas. Config");
            }


            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendHardwareConfig))
            {
                // Outside initialization the hardware configuration built by the parent is
                // actually sent, with no error handling around it.
                parent.DspChannel.Config.SystemHardware(parent.GetHwConfig());
                localAction.SetOff(ActionBitField.Flag.SendHardwareConfig);
                MtELWrapper.WriteInfoToEventLog("Send System Hardware");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
            {//NEW FOR NIVNA3
                localAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);

            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendApplyHwCalConfig))
            {
                // Only logs here; the ALC and LO fetches tied to this flag run in the
                // initialization pass.
                MtELWrapper.WriteInfoToEventLog("Send Apply HwCal Config");
            }

            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
            {
                // Same hold handling as the initialization pass: hold first, then RF power off for
                // CHOP_OFF or ON when the hold condition does not keep RF.
                parent.DspChannel.Execute.Hold(this.parent.HoldFunction);
                if (this.parent.HoldFunction == DspConst.HOLD_FUNCTION.CHOP_OFF || this.parent.HoldFunction == DspConst.HOLD_FUNCTION.ON)
                {
                    if (parent.SysCtrl.HoldSetup.HoldCondition.RF == false)
                    {
                        parent.SysCtrl.HandleRFPowerOffState();
                    }
                }
                localAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                MtELWrapper.WriteInfoToEventLog("Send System Hold Sweep");
            }
            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep))
            {
                parent.DspChannel.Execute.UnHold(this.parent.UnHoldFunction);
                localAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
                MtELWrapper.WriteInfoToEventLog("Send system UnHoldSweep.");
            }


            if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
            {
                parent.DspChannel.Execute.Trigger();
                localAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
                MtELWrapper.WriteInfoToEventLog("Send system TriggerSweep.");
            }

            // handle ALC data in IFCALDONE
            if (localAction.AnyOn(ActionBitField.Flag.SendAlcOffsetCoefficient))
            {
                // Cleared without a pending-command check, so this request never waits.
                localAction.SetOff(ActionBitField.Flag.SendAlcOffsetCoefficient);
            }

            // first time through after the password is actioned will send the start function
            if (localAction.AnyOn(ActionBitField.Flag.SendStartFunction) || localAction.AnyOn(ActionBitField.Flag.SendStartSweep) || bRestart)
            {
               // Records whether a start function was configured in this pass; if so, the sweep
               // start below is skipped.
               bool bFunc = false;

                if (!parent.CommandPendingFlag && localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                {
                    parent.ConfigureStartFunction(this.parent.StartFunction.Function, this.parent.StartFunction.HardwareCalType);
                    bFunc = true;
                    localAction.SetOff(ActionBitField.Flag.SendStartFunction);
                }

                if (localAction.AnyOn(ActionBitField.Flag.SendStartSweep) || bRestart)
                {
                    // this should only happen on the front panel.
                    // the driver level will detect a power sweep
                    if (!parent.SysCtrl.InitializationPhase && !bFunc)
                    {
                        // The start goes to the active channel of the SysCtrl channel collection,
                        // not to the parent's own DspChannel, with START_MEASURE_STATE. Example:
                        // bRestart true, no start function this pass and initialization finished
                        // means the active channel is restarted.
                        parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber).Execute.Start(DspConst.START_FUNCTION.START_MEASURE_STATE);
                        localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                        MtELWrapper.WriteInfoToEventLog("Send System Start");
                    }
                    else
                    {
                       // do nothing its a power cal
                    }
                    // Both the restart marker and the StartSweep flag are cleared whether or not
                    // the start was sent, so a skipped start during a power calibration or
                    // initialization is not retried later.
                    bRestart = false;
                    localAction.SetOff(ActionBitField.Flag.SendStartSweep);
                }


            }
            // This acts on the parent's LocalAction, not on the field passed in, and only clears
            // its ActionComplete bit.
            if (!parent.CommandPendingFlag && parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
            {
                

                parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
            }
        }

        //NEW FOR NIVNA3
        public void HandleActionStartFlatnessCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            // Runs a flatness power calibration over the active channel's frequency list. The
            // sensor manager and power meter are created on the parent only when missing and then
            // reused; any failure creating them is rethrown as a USB power-meter
            // VNASystemException and the original exception is dropped. The calibration runs only
            // when a power meter and PowerCalFrequencySweep exist and the target channel's Execute
            // is a DspExec, and on success its frequency/power offsets are stored per port in that
            // channel's Krakatoa DspConfig.
            try
            {
                if (this.parent.SensorManager == null)
                {
                    this.parent.SensorManager = new USBPowerSensorManager();
                }

                if (this.parent.PowerMeter == null)
                {
                    this.parent.PowerMeter = this.parent.SensorManager.GetPowerMeterForCalibration();
                }
            }
            catch (Exception)
            {
                throw new VNASystemException(ExceptionEnum.ERROR_IN_USB_POWER_METER_COMMUNICATION, "Either the PowerMeter is not connected or there is a problem communicating with it", "Power Meter error");
            }

            if (this.parent.PowerMeter != null && this.parent.PowerCalFrequencySweep != null)
            {
                // DSP ports 1 to 4 map to the matching port enum; any other value leaves
                // PortNumber as it was.
                switch (parent.StartFunction.DSPPort)
                {
                    case DspConst.PORT_NUM_TYPE.PORT_1:
                        this.parent.PowerCalFrequencySweep.PortNumber = MTEnum.PortNumberEnum.PORT_1;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_2:
                        this.parent.PowerCalFrequencySweep.PortNumber = MTEnum.PortNumberEnum.PORT_2;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_3:
                        this.parent.PowerCalFrequencySweep.PortNumber = MTEnum.PortNumberEnum.PORT_3;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_4:
                        this.parent.PowerCalFrequencySweep.PortNumber = MTEnum.PortNumberEnum.PORT_4;
                        break;
                    default:
                        break;
                }

                if (this.parent.PowerCalFrequencySweep is PowerCalFrequencySweep && this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute is DspExec)
                {
                    PowerCalFrequencySweep pwrCalFreqSweep = (PowerCalFrequencySweep)this.parent.PowerCalFrequencySweep;
                    DspExec dspExec = (DspExec)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute;
                    // The calibration drives the hardware through the same driver layer as the
                    // target channel's executor.
                    pwrCalFreqSweep.MobiusLayer = dspExec.MobiusLayer;
                    MTEnum.InternalSourceStatus internalSourceStatus = MTEnum.InternalSourceStatus.Unassigned;
                    // The DSP sweep type of the active application decides below whether a
                    // per-point segment table is built.
                    DspConst.SWEEP_TYPE sweepType = ActionHelper.GetDSPSweepType(this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.SweepType);
                    List<IFrequencySweepSegment> segments = new List<IFrequencySweepSegment>();

                    // The frequency list comes from the active channel's linear sweep; both the
                    // segment loop and NumberOfPoints depend on its length.
                    pwrCalFreqSweep.FrequencyList = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearFrequencySweep.FrequencyList;
                    pwrCalFreqSweep.TargetPower = parent.StartFunction.TargetPower;
                    pwrCalFreqSweep.SweepType = Mobius_USB_Interface.SweepType.Frequency;
                    // The segment table is cleared first, so entries from an earlier calibration
                    // do not mix with this one.
                    pwrCalFreqSweep.SegmentedFrequencyPowerList.Clear();
                    int segmentIndex = 0;
                    Mobius_USB_Interface_Krakatoa.DspConfig dspConfig;
                    SegmentConfigInfo segmentConfigInfo = new SegmentConfigInfo();
                    // If it's segmented sweep type initialize the SegmentConfig List to get the list of parameters
                    // which are different for diff segments
                    switch (sweepType)
                    {
                        case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED:
                        case DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_POINT_BASED:

                            if (sweepType == DspConst.SWEEP_TYPE.LINEAR_SEGMENT_SWEEP_FREQ_BASED)
                            {
                                segments = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments;
                            }
                            else
                            {
                                segments = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased.Segments;
                            }

                            // For each point of the regular frequency list the enclosing segment
                            // is looked up, and its averaging, IFBW and port 1 and 2 source powers
                            // are recorded with targets offset by SegmentedSweepPowerOffset.
                            // Example: a point with port 1 source power -10 and offset 3 gets
                            // m_fPort1TargetPower -7. Points outside every segment add no entry,
                            // so the table can be shorter than the frequency list.
                            segmentIndex = 0;
                            // Loop based on the number of Frequency points of the regular sweep
                            for (int i = 0; i < pwrCalFreqSweep.FrequencyList.Length; i++)
                            {
                                segmentIndex = GetSegmentForFrequency(segments, pwrCalFreqSweep.FrequencyList[i]);

                                if (segmentIndex > -1)
                                {
                                    segmentConfigInfo.m_dFrequency = pwrCalFreqSweep.FrequencyList[i];
                                    segmentConfigInfo.m_numAverages = (uint)segments[segmentIndex].AveragingFactor;
                                    segmentConfigInfo.m_IFBW = (uint)ActionHelper.GetDSPIFBW(((FrequencySweepSegment)segments[segmentIndex]).IFBWEnum);
                                    segmentConfigInfo.m_fPort1SrcPower = segments[segmentIndex].PowerCollections[MTEnum.PortNumberEnum.PORT_1].SrcPower;
                                    segmentConfigInfo.m_fPort2SrcPower = segments[segmentIndex].PowerCollections[MTEnum.PortNumberEnum.PORT_2].SrcPower;
                                    segmentConfigInfo.m_fPort1TargetPower = segmentConfigInfo.m_fPort1SrcPower + parent.StartFunction.SegmentedSweepPowerOffset;
                                    segmentConfigInfo.m_fPort2TargetPower = segmentConfigInfo.m_fPort2SrcPower + parent.StartFunction.SegmentedSweepPowerOffset;
                                    pwrCalFreqSweep.SegmentedFrequencyPowerList.Add(segmentConfigInfo);
                                }

                            }

                            // Only segmented sweeps switch the sweep type; every other type keeps
                            // the Frequency type set above.
                            pwrCalFreqSweep.SweepType = Mobius_USB_Interface.SweepType.Segmented;
                            break;

                        default:
                            break;
                    }

                    // Source power and attenuation come from the port chosen above, within the
                    // active channel's linear frequency sweep settings.
                    pwrCalFreqSweep.SourcePower = this.parent.SysCtrl.ChannelCollection[this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[this.parent.PowerCalFrequencySweep.PortNumber].SourcePower;
                    pwrCalFreqSweep.SourceAttenuation = (float)this.parent.SysCtrl.ChannelCollection[this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[this.parent.PowerCalFrequencySweep.PortNumber].Attenuation.RefAttenuator;
                    // One less than the number of frequencies: a 201-point list gives 200.
                    pwrCalFreqSweep.NumberOfPoints = (uint)pwrCalFreqSweep.FrequencyList.Length - 1;

                    // Only a Krakatoa DspConfig supplies ALC bands; for the FREQUENCY_GAIN
                    // application the internal-source state and multiple-source equation are also
                    // passed, and for any other application the source state is Unassigned.
                    if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                    {
                        dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                        pwrCalFreqSweep.ALCBandList = dspConfig.AlcBandList;
                        if (MTEnum.AppConfigType.FREQUENCY_GAIN == this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType)
                        {
                            this.getInternalSourceStatus(ref internalSourceStatus);
                            pwrCalFreqSweep.InternalSourceStatus = internalSourceStatus;
                            pwrCalFreqSweep.MultipleSourceEquationData = this.getMultipleSourceEquationData();
                        }
                        else
                        {
                            pwrCalFreqSweep.InternalSourceStatus = MTEnum.InternalSourceStatus.Unassigned;
                        }
                    }

                    // Perform's result is compared with the driver's Successful status; on any
                    // other result nothing is stored and no error is raised here.
                    if (pwrCalFreqSweep.Perform() == (int)Mobius_USB_Interface.STATUS.Successful)
                    {
                        if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                        {
                            dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                            // Port enums map to zero-based keys 0 to 3; any other value uses key
                            // 0.
                            int iPort = 0;

                            switch (this.parent.PowerCalFrequencySweep.PortNumber)
                            {
                                case MTEnum.PortNumberEnum.PORT_1:
                                    iPort = 0;
                                    break;
                                case MTEnum.PortNumberEnum.PORT_2:
                                    iPort = 1;
                                    break;
                                case MTEnum.PortNumberEnum.PORT_3:
                                    iPort = 2;
                                    break;
                                case MTEnum.PortNumberEnum.PORT_4:
                                    iPort = 3;
                                    break;
                                default:
                                    break;
                            }

                            // The port's old entry is removed first so the Add below finds the key
                            // free.
                            dspConfig.FrequencySweepPowerCalCoeffients.Remove(iPort);
                            
                            // The offsets are copied into a new PowerCalFrequencySweep, so the
                            // stored entry is a separate object holding only this run's offset
                            // list.
                            PowerCalFrequencySweep tmpPowerCal = new PowerCalFrequencySweep();

                            foreach (Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET freqPwrPowerOffset in pwrCalFreqSweep.FrequencyPowerOffsetList)
                            {
                                tmpPowerCal.FrequencyPowerOffsetList.Add(freqPwrPowerOffset);

                            }

                            // When the table is empty and the calibration was for port 2 (key 1),
                            // the same result is also stored under key 0. Example: a first
                            // calibration on port 2 fills keys 0 and 1, and a later port 1
                            // calibration replaces key 0.
                            if (dspConfig.FrequencySweepPowerCalCoeffients.Count == 0)
                            {
                                if (iPort == 1)
                                {
                                    dspConfig.FrequencySweepPowerCalCoeffients.Add(0, tmpPowerCal);
                                }
                            }
                            dspConfig.FrequencySweepPowerCalCoeffients.Add(iPort, tmpPowerCal);

                        }
                    }
                }
            }
        }

        //NEW FOR NIVNA3
        public void HandleActionStartLinearCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            // Runs a linear power calibration at the power sweep's CW frequency for port 1 or 2.
            // Sensor setup and its error mapping match the flatness calibration. The target and
            // source power lists are generated with the same number of points, so entries at the
            // same index belong together; on success the CW frequency offsets are stored under key
            // 0 for PORT_1 and key 1 for any other port.
            List<float> targetPowerList = new List<float>();
            List<float> sourcePowerList = new List<float>();
            try
            {
                if (this.parent.SensorManager == null)
                {
                    this.parent.SensorManager = new USBPowerSensorManager();
                }

                if (this.parent.PowerMeter == null)
                {
                    this.parent.PowerMeter = this.parent.SensorManager.GetPowerMeterForCalibration();
                }
            }
            catch (Exception)
            {
                throw new VNASystemException(ExceptionEnum.ERROR_IN_USB_POWER_METER_COMMUNICATION, "Either the PowerMeter is not connected or there is a problem communicating with it", "Power Meter error");
            }

            if (this.parent.PowerMeter != null)
            {
                // Only ports 1 and 2 are mapped; other DSP ports leave PortNumber unchanged.
                switch (this.parent.StartFunction.DSPPort)
                {
                    case DspConst.PORT_NUM_TYPE.PORT_1:
                        this.parent.PowerCalPowerSweep.PortNumber = MTEnum.PortNumberEnum.PORT_1;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_2:
                        this.parent.PowerCalPowerSweep.PortNumber = MTEnum.PortNumberEnum.PORT_2;
                        break;
                    default:
                        break;
                }

                if (this.parent.PowerCalPowerSweep is PowerCalPowerSweep && this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute is DspExec)
                {
                    PowerCalPowerSweep pwrCalPwrSweep = (PowerCalPowerSweep)this.parent.PowerCalPowerSweep;
                    DspExec dspExec = (DspExec)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute;
                    pwrCalPwrSweep.MobiusLayer = dspExec.MobiusLayer;
                    MTEnum.InternalSourceStatus internalSourceStatus = MTEnum.InternalSourceStatus.Unassigned;
                    pwrCalPwrSweep.TargetStartPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].LinearPowerCal.TargetStartPower;
                    pwrCalPwrSweep.TargetStopPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].LinearPowerCal.TargetStopPower;
                    // With single power on, start and stop are both the effective single power.
                    // Example: EffSinglePowerValue -5 gives StartPower -5 and StopPower -5.
                    if (!this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].IsSinglePowerOn)
                    {
                        pwrCalPwrSweep.StartPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].StartPower;
                        pwrCalPwrSweep.StopPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].StopPower;
                    }
                    else
                    {
                        pwrCalPwrSweep.StartPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].EffSinglePowerValue;
                        pwrCalPwrSweep.StopPower = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[parent.PowerCalPowerSweep.PortNumber].EffSinglePowerValue;
                    }
                    pwrCalPwrSweep.CWFrequency = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.FrequencyUsed;
                    // The point counts are one less than the list sizes: 11 powers give
                    // NumberOfPowerPoints 10, and 3 frequencies give NumberOfPoints 2.
                    pwrCalPwrSweep.NumberOfPowerPoints = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[this.parent.PowerCalPowerSweep.PortNumber].PowerList.Count - 1;
                    pwrCalPwrSweep.SourceAttenuation = (float)this.parent.SysCtrl.ChannelCollection[this.parent.SysCtrl.ChannelCollection.ActiveChannelNumber].TransmisionReflection.LinearFrequencySweep.PortPowerCollection[this.parent.PowerCalPowerSweep.PortNumber].Attenuation.RefAttenuator;
                    pwrCalPwrSweep.NumberOfPoints = (uint)this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.FreqList.Count - 1;
                    pwrCalPwrSweep.PowerOffset = this.parent.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[this.parent.PowerCalPowerSweep.PortNumber].PowerOffset;


                    // Get the actual swept target power list. This is done to make sure any change in the
                    //cal setup parametes for intensity plot cal are reflected in the dsp. Basically power cal intensity data
                    // is used to compute number of points and start/stop port powers on wich the actual linear pwr sweep is calculated
                    // when the app is linear or log power
                    ActionHelper.GenerateNormalPowerList(pwrCalPwrSweep.NumberOfPowerPoints, pwrCalPwrSweep.TargetStartPower, pwrCalPwrSweep.TargetStopPower, false, -5.0f, ref targetPowerList);
                    // Source powers use the same point count and the same remaining arguments as
                    // the target list, only with the port's start and stop powers.
                    ActionHelper.GenerateNormalPowerList(pwrCalPwrSweep.NumberOfPowerPoints, pwrCalPwrSweep.StartPower, pwrCalPwrSweep.StopPower, false, -5.0f, ref sourcePowerList);

                    // Now apply the swept power list - consider it as a CW freqncy sweep and enque the sweep list to dsp
                    pwrCalPwrSweep.SrcPowerList = sourcePowerList;
                    pwrCalPwrSweep.TargetPowerList = targetPowerList;


                    if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                    {
                        Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                        // Same Krakatoa-only ALC band and internal-source setup as the flatness
                        // calibration.
                        pwrCalPwrSweep.ALCBandList = dspConfig.AlcBandList;
                        if (MTEnum.AppConfigType.FREQUENCY_GAIN == this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.AppConfigType)
                        {
                            this.getInternalSourceStatus(ref internalSourceStatus);
                            pwrCalPwrSweep.InternalSourceStatus = internalSourceStatus;
                            pwrCalPwrSweep.MultipleSourceEquationData = this.getMultipleSourceEquationData();
                        }
                        else
                        {
                            pwrCalPwrSweep.InternalSourceStatus = MTEnum.InternalSourceStatus.Unassigned;
                        }
                    }

                    if (pwrCalPwrSweep.Perform() == (int)Mobius_USB_Interface.STATUS.Successful)
                    {
                        if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                        {
                            Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                            // Only PORT_1 maps to key 0; every other port maps to key 1.
                            int iPort = this.parent.PowerCalPowerSweep.PortNumber == MTEnum.PortNumberEnum.PORT_1 ? 0 : 1;

                            dspConfig.PowerSweepPowerCalCoeffients.Remove(iPort);

                            PowerCalPowerSweep tmpPowerCal = new PowerCalPowerSweep();

                            foreach (Mobius_USB_Interface.HardwareConfiguration.FREQ_POWER_POWEROFFSET freqPwrPowerOffset in pwrCalPwrSweep.CWFrequencyPowerOffsetList)
                            {
                                tmpPowerCal.CWFrequencyPowerOffsetList.Add(freqPwrPowerOffset);
                            }

                            // As in the flatness calibration, a first result for key 1 into an
                            // empty table is stored under key 0 as well.
                            if (dspConfig.PowerSweepPowerCalCoeffients.Count == 0)
                            {
                                if (iPort == 1)
                                {
                                    dspConfig.PowerSweepPowerCalCoeffients.Add(0, tmpPowerCal);
                                }
                            }
                            dspConfig.PowerSweepPowerCalCoeffients.Add(iPort, tmpPowerCal);

                        }
                    }
                }
            }
        }

        //NEW FOR NIVNA3
        public void HandleActionStartAlcCal(ref DspConst.START_FUNCTION function, ref MTEnum.HardwareCalEnum hwdWareCalType)
        {
            // Runs an ALC calibration with a GPIB power meter. The GPIB sensor manager and meter
            // are created only when missing, and any failure is rethrown as a GPIB power-meter
            // VNASystemException. The calibration object's result lists are cleared before
            // Perform, and on success its data is spliced into the channel's Krakatoa DspConfig by
            // port, the band list rebuilt, version info sent to the driver and the port's ALC
            // calibration compiled.
            try
            {

                if (this.parent.GpibSensorManager == null)
                {
                    this.parent.GpibSensorManager = new GPIBPowerSensorManager();
                }

                if (this.parent.PowerMeter == null)
                {
                    this.parent.PowerMeter = this.parent.GpibSensorManager.GetPowerMeterForCalibration();
                }
            }
            catch (Exception ex)
            {
                throw new VNASystemException(ExceptionEnum.ERROR_IN_GPIB_POWER_METER_COMMUNICATION, "Either the PowerMeter is not connected or there is a problem communicating with it", "Power Meter error");
            }

            if (this.parent.PowerMeter != null)
            {
                switch (this.parent.StartFunction.DSPPort)
                {
                    case DspConst.PORT_NUM_TYPE.PORT_1:
                        this.parent.AlcCal.PortNumber = MTEnum.PortNumberEnum.PORT_1;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_2:
                        this.parent.AlcCal.PortNumber = MTEnum.PortNumberEnum.PORT_2;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_3:
                        this.parent.AlcCal.PortNumber = MTEnum.PortNumberEnum.PORT_3;
                        break;
                    case DspConst.PORT_NUM_TYPE.PORT_4:
                        this.parent.AlcCal.PortNumber = MTEnum.PortNumberEnum.PORT_4;
                        break;
                    default:
                        // Ports outside 1 to 4 become MAX_PORT_NUMBER; then none of the splice
                        // branches below match, and the compile step marks and compiles indexes 0
                        // and 1.
                        this.parent.AlcCal.PortNumber = MTEnum.PortNumberEnum.MAX_PORT_NUMBER;
                        break;
                }


                if (this.parent.AlcCal is ALCCalibration && this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute is DspExec)
                {
                    ALCCalibration alcCal = (ALCCalibration)this.parent.AlcCal;
                    DspExec dspExec = (DspExec)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute;
                    alcCal.MobiusLayer = dspExec.MobiusLayer;
                    alcCal.ALCCalChannel = (MTEnum.PowerMeterChannel)this.parent.StartFunction.ALCChannel;
                    alcCal.SerialNumber = "123455";
                    alcCal.PowerMeterAddress = this.parent.StartFunction.PowerMeterAddress;
                    // Each list is cleared only if it exists, so a fresh run starts empty without
                    // creating lists here.
                    if (alcCal.FrequencyPowerOffsetList != null)
                    {
                        alcCal.FrequencyPowerOffsetList.Clear();
                    }
                    if (alcCal.PowerDacList != null)
                    {
                        alcCal.PowerDacList.Clear();
                    }
                    if (alcCal.AlcBandList != null)
                    {
                        alcCal.AlcBandList.Clear();
                    }
                    if (alcCal.FrequencyPowerOffsetListK2 != null)
                    {
                        alcCal.FrequencyPowerOffsetListK2.Clear();
                    }
                    if (alcCal.PowerDacListK2 != null)
                    {
                        alcCal.PowerDacListK2.Clear();
                    }
                    // Results are copied only when Perform reports Successful; any other status
                    // leaves the DspConfig as it was.
                    if (alcCal.Perform() == (int)Mobius_USB_Interface.STATUS.Successful)
                    {
                        if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                        {
                            Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                            // The band list is emptied before splicing and refilled from the new
                            // calibration below.
                            dspConfig.AlcBandList.Clear();
                            if (parent.AlcCal.PortNumber == MTEnum.PortNumberEnum.PORT_1)
                            {
                                // The shared lists hold the port 1 block followed by the port 2
                                // block, each as long as the new result. Port 1 replaces the first
                                // N entries; port 2 removes and reinserts starting at N. Example:
                                // with 100 new entries, port 1 rewrites indices 0-99 and port 2
                                // rewrites 100-199. Ports 3 and 4 do the same in the K2 lists.
                                dspConfig.ALCCalFrequencyPowerOffsetList.RemoveRange(0, alcCal.FrequencyPowerOffsetList.Count);
                                dspConfig.ALCCalFrequencyPowerOffsetList.InsertRange(0, alcCal.FrequencyPowerOffsetList);

                                dspConfig.ALCCalPowerDacList.RemoveRange(0, alcCal.PowerDacList.Count);
                                dspConfig.ALCCalPowerDacList.InsertRange(0, alcCal.PowerDacList);
                            }
                            else if (parent.AlcCal.PortNumber == MTEnum.PortNumberEnum.PORT_2)
                            {
                                dspConfig.ALCCalFrequencyPowerOffsetList.RemoveRange(alcCal.FrequencyPowerOffsetList.Count, alcCal.FrequencyPowerOffsetList.Count);
                                dspConfig.ALCCalFrequencyPowerOffsetList.InsertRange(alcCal.FrequencyPowerOffsetList.Count, alcCal.FrequencyPowerOffsetList);

                                dspConfig.ALCCalPowerDacList.RemoveRange(alcCal.PowerDacList.Count, alcCal.PowerDacList.Count);
                                dspConfig.ALCCalPowerDacList.InsertRange(alcCal.PowerDacList.Count, alcCal.PowerDacList);
                            }
                            else if (parent.AlcCal.PortNumber == MTEnum.PortNumberEnum.PORT_3)
                            {
                                dspConfig.ALCCalFrequencyPowerOffsetListK2.RemoveRange(0, alcCal.FrequencyPowerOffsetListK2.Count);
                                dspConfig.ALCCalFrequencyPowerOffsetListK2.InsertRange(0, alcCal.FrequencyPowerOffsetListK2);

                                dspConfig.ALCCalPowerDacListK2.RemoveRange(0, alcCal.PowerDacListK2.Count);
                                dspConfig.ALCCalPowerDacListK2.InsertRange(0, alcCal.PowerDacListK2);
                            }
                            else if (parent.AlcCal.PortNumber == MTEnum.PortNumberEnum.PORT_4)
                            {
                                dspConfig.ALCCalFrequencyPowerOffsetListK2.RemoveRange(alcCal.FrequencyPowerOffsetListK2.Count, alcCal.FrequencyPowerOffsetListK2.Count);
                                dspConfig.ALCCalFrequencyPowerOffsetListK2.InsertRange(alcCal.FrequencyPowerOffsetListK2.Count, alcCal.FrequencyPowerOffsetListK2);

                                dspConfig.ALCCalPowerDacListK2.RemoveRange(alcCal.PowerDacListK2.Count, alcCal.PowerDacListK2.Count);
                                dspConfig.ALCCalPowerDacListK2.InsertRange(alcCal.PowerDacListK2.Count, alcCal.PowerDacListK2);
                            }
                            // FREQ_BANDS has a different memory structure than the Mobius_USB_Interface. unpack it
                            Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS freqBand = new Mobius_USB_Interface.HardwareConfiguration.FREQ_BANDS();
                            // Each band's frequency, ALC mode and DAC limit are copied field by
                            // field into the driver's band type before it is added.
                            for (int i = 0; i < alcCal.AlcBandList.Count; i++)
                            {
                                freqBand.Frequency = alcCal.AlcBandList[i].Frequency;
                                freqBand.ALCMode = alcCal.AlcBandList[i].ALCMode;
                                freqBand.AlcDacLimit = alcCal.AlcBandList[i].AlcDacLimit;
                                dspConfig.AlcBandList.Add(freqBand);
                            }

                            // Ports 1 and 3 report as index 0, every other port as 1; the same
                            // version value is sent to the driver and recorded in the config.
                            uint alcCalCurrentPort = (uint)(((this.parent.StartFunction.DSPPort == DspConst.PORT_NUM_TYPE.PORT_1) || (this.parent.StartFunction.DSPPort == DspConst.PORT_NUM_TYPE.PORT_3)) ? 0 : 1);

                            this.mobius2.SendALCCalVersionInfo(alcCalCurrentPort, 1000);
                            dspConfig.ALCCalVersion = 1000;

                            // The port's ALC data is marked available, its time/temperature info
                            // copied from the calibration and its calibration information
                            // compiled; for an unrecognized port indexes 0 and 1 are both marked
                            // and compiled without copying time/temperature info.
                            switch (this.parent.StartFunction.DSPPort)
                            {
                                case DspConst.PORT_NUM_TYPE.PORT_1:
                                    dspConfig.SetALCAvailable(0, true);
                                    dspConfig.AlcTimeTempInfo[0] = alcCal.AlcTimeTempInfo[0];
                                    dspConfig.CompileALCCalibrationInformation(0);
                                    break;

                                case DspConst.PORT_NUM_TYPE.PORT_2:
                                    dspConfig.SetALCAvailable(1, true);
                                    dspConfig.AlcTimeTempInfo[1] = alcCal.AlcTimeTempInfo[1];
                                    dspConfig.CompileALCCalibrationInformation(1);
                                    break;

                                case DspConst.PORT_NUM_TYPE.PORT_3:
                                    dspConfig.SetALCAvailable(2, true);
                                    dspConfig.AlcTimeTempInfo[2] = alcCal.AlcTimeTempInfo[2];
                                    dspConfig.CompileALCCalibrationInformation(2);
                                    break;
                                case DspConst.PORT_NUM_TYPE.PORT_4:
                                    dspConfig.SetALCAvailable(3, true);
                                    dspConfig.AlcTimeTempInfo[3] = alcCal.AlcTimeTempInfo[3];
                                    dspConfig.CompileALCCalibrationInformation(3);
                                    break;
                                default:
                                    dspConfig.SetALCAvailable(0, true);
                                    dspConfig.SetALCAvailable(1, true);
                                    dspConfig.CompileALCCalibrationInformation(0);
                                    dspConfig.CompileALCCalibrationInformation(1);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        //NEW FOR NIVNA3
        public void HandleActionStartLoCal(ref DspConst.START_FUNCTION function, ref MTEnum.HardwareCalEnum hwdWareCalType)
        {
            // Runs the LO calibration with the same GPIB meter setup and error mapping as the ALC
            // calibration. On success the config's LO frequency/DAC table is replaced by the
            // calibration's list, its time/temperature info copied and LO marked available, then
            // version info is sent and the LO information compiled.
            try
            {
                if (this.parent.GpibSensorManager == null)
                {
                    this.parent.GpibSensorManager = new GPIBPowerSensorManager();
                }

                if (this.parent.PowerMeter == null)
                {
                    this.parent.PowerMeter = this.parent.GpibSensorManager.GetPowerMeterForCalibration();
                }
            }
            catch (Exception ex)
            {
                throw new VNASystemException(ExceptionEnum.ERROR_IN_GPIB_POWER_METER_COMMUNICATION, "Either the PowerMeter is not connected or there is a problem communicating with it", "Power Meter error");
            }

            if (this.parent.PowerMeter != null)
            {
                if (this.parent.LoCal is LOCalibration && this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute is DspExec)
                {
                    LOCalibration loCal = (LOCalibration)this.parent.LoCal;

                    DspExec dspExec = (DspExec)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Execute;
                    loCal.MobiusLayer = dspExec.MobiusLayer;

                    loCal.LOCalChannel = (MTEnum.PowerMeterChannel)this.parent.StartFunction.ALCChannel;
                    loCal.SerialNumber = "123455";
                    parent.StartFunction.PowerMeterAddress = 13;
                    loCal.PowerMeterAddress = this.parent.StartFunction.PowerMeterAddress;

                    if (loCal.Perform() == (int)Mobius_USB_Interface.STATUS.Successful)
                    {
                        if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                        {
                            Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)parent.StartFunction.DSPChannel).Config;
                            // The table is cleared before the copy, so old entries never mix with
                            // the new list.
                            dspConfig.LOFreqAndDACTable.Clear();

                            foreach (Mobius_USB_Interface.HardwareConfiguration.FREQ_DAC freqDac in loCal.FrequencyDacList)
                            {
                                dspConfig.LOFreqAndDACTable.Add(freqDac);

                            }

                            dspConfig.LoTimeTempInfo = loCal.LoTimeTempInfo;

                            // The version sent depends on the external ports test set: off sends
                            // one value, on sends another and also writes it into
                            // Configuration.LOCalVersion as text.
                            dspConfig.SetLOAvailable(true);
                            //Check for KStationKitty acceptance
                            if (this.parent.SysCtrl.Configuration.IsExternalPortsTestSetOn == false)
                            {
                                this.mobius2.SendLOCalVersionInfo(1000);
                                dspConfig.LOCalVersion = 1000;
                                dspConfig.CompileLOCalibrationInformation();
                            }
                            else
                            {
                                this.mobius2.SendLOCalVersionInfo(1101);
                                dspConfig.LOCalVersion = 1101;
                                this.parent.SysCtrl.Configuration.LOCalVersion = dspConfig.LOCalVersion.ToString();
                                dspConfig.CompileLOCalibrationInformation();
                            }
                        }
                    }
                }
            }
        }

        //NEW FOR NIVNA3
        public void HandleActionStartTrigIFCal(ref DspConst.START_FUNCTION function, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            // Starts the IF hardware calibration, always on channel 1 regardless of the start
            // function's channel.
            DspExec dspExec;
            if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute is DspExec)
            {
                dspExec = (DspExec)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute;
                // Removing the handler before adding it keeps one subscription when this runs more
                // than once, so the parent does not get each IF calibration status event twice.
                dspExec.IFCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(this.parent.dspExec_IFCalStatusEvent);
                dspExec.IFCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(this.parent.dspExec_IFCalStatusEvent);
            }

            // The start is sent through the channel's Execute interface even when it is not a
            // DspExec, in which case no status handler was attached.
            this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
            
        }

        #region Private Member Functions
        /// <summary>
        /// Aborts the power calibration that matches the stored start function: flatness aborts the
        /// frequency-sweep calibration, or the PowerCalKitty one when no frequency-sweep object
        /// exists; linear aborts the power-sweep calibration; other start functions do nothing.
        /// PerformAction calls it from its stop-function handling.
        /// </summary>
        private void HandleAbortPowerCal()
        {
            HwCalStartFunction hwCalStartFunction = this.parent.StartFunction;

            if (hwCalStartFunction.Function == DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE)
            {
                if (this.parent.PowerCalFrequencySweep != null)
                {
                    this.parent.PowerCalFrequencySweep.AbortCal();
                }
                else if (this.parent.PowerCalKitty != null)
                {
                    this.parent.PowerCalKitty.AbortCal();
                }
            }
            else if (hwCalStartFunction.Function == DspConst.START_FUNCTION.START_LINEAR_CAL_STATE)
            {
                if (this.parent.PowerCalPowerSweep != null)
                {
                    this.parent.PowerCalPowerSweep.AbortCal();
                }
            }
        }

        #region ISystemActionClass Members


        public void HandleActionStartPowerUpSelfTest(ref IDspChannel dspChannel, ref DspConst.TIME_STAMP_STRUCT dspTimeStamp)
        {
            

        }

        #endregion


        #region ISystemActionClass Members


        public void ClearDataBuffers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion


        /// <summary>
        /// Runs at start-up from the apply-hardware-calibration flag. It walks channels 0 through
        /// MAX_CHANNEL_NUMBER minus one and asks each Krakatoa DspConfig to read its ALC
        /// calibration from NIOS, passing whether the external ports test set is on; channels with
        /// another config type are skipped.
        /// </summary>
        private void HandleALCFetchDataOnStartup()
        {

            bool extOn = false;

            for (MTEnum.ChannelEnum i = 0; i < MTEnum.ChannelEnum.MAX_CHANNEL_NUMBER; i++)
            {
                if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)i).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                {
                    Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)i).Config;
                    extOn = this.parent.SysCtrl.Configuration.IsExternalPortsTestSetOn;
                    dspConfig.ReceiveALCCalibrationInformationFromNIOS(extOn);
                }
            }
        }

        //NEW FOR NIVNA3
        private void GetLORelatedListsOnStartup()
        {
            // Same channel walk for LO data. After each Krakatoa channel loads,
            // Configuration.LOCalVersion is rebuilt as the version followed by month/Date/year and
            // hour:minute from the LO time stamp, so the last Krakatoa channel in the walk sets
            // the final text.
            for (MTEnum.ChannelEnum i = 0; i < MTEnum.ChannelEnum.MAX_CHANNEL_NUMBER; i++)
            {
                if (this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)i).Config is Mobius_USB_Interface_Krakatoa.DspConfig)
                {
                    Mobius_USB_Interface_Krakatoa.DspConfig dspConfig = (Mobius_USB_Interface_Krakatoa.DspConfig)this.parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)i).Config;
                    dspConfig.ReceiveLOInformationFromNIOS(this.parent.SysCtrl.Configuration.IsExternalPortsTestSetOn);
                    this.parent.SysCtrl.Configuration.LOCalVersion = dspConfig.LOCalVersion.ToString() + ", " + dspConfig.LOCalTimeStamp.Month.ToString() + "/" + dspConfig.LOCalTimeStamp.Date.ToString() + "/" + dspConfig.LOCalTimeStamp.Year.ToString() + ", " + dspConfig.LOCalTimeStamp.Hour.ToString() + ":" + dspConfig.LOCalTimeStamp.Minute.ToString();
                }
            }
        }
      
        //NEW FOR NIVNA3
        private void getInternalSourceStatus(ref MTEnum.InternalSourceStatus internalSourceStatus)
        {
            // Derives the combined state of the two internal sources from channel 0 only. Every
            // combination of the two auto flags assigns a value, so the caller's initial value
            // never survives. An auto source's active flag is ignored. Example: source 1 manual
            // and active with source 2 auto gives Source1Active_Source2_Auto.
            bool src1Auto = false, src2Auto = false, src1Active = false, src2Active = false;

            //Check wether the ports are set to auto or manual 
            src1Auto = this.parent.SysCtrl.ChannelCollection[0].InternalSrcControl[MTEnum.IntSrcEnum.INTERNAL_SOURCE_CONTROL_1].IsAuto;
            src2Auto = this.parent.SysCtrl.ChannelCollection[0].InternalSrcControl[MTEnum.IntSrcEnum.INTERNAL_SOURCE_CONTROL_2].IsAuto;
            src1Active = this.parent.SysCtrl.ChannelCollection[0].InternalSrcControl[MTEnum.IntSrcEnum.INTERNAL_SOURCE_CONTROL_1].IsActive;
            src2Active = this.parent.SysCtrl.ChannelCollection[0].InternalSrcControl[MTEnum.IntSrcEnum.INTERNAL_SOURCE_CONTROL_2].IsActive;

            if (src1Auto == true)
            {
                if (src2Auto == true)
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
                }
            }
            if (src1Auto == true && src2Auto == false)
            {
                if (src2Active)
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Active;
                }
                else
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive;
                }
            }
            if (src1Auto == false)
            {
                if (src2Auto == true)
                {
                    if (src1Active)
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2_Auto;
                    }
                    else
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1InActive_Source2Auto;
                    }
                }
            }
            if (src1Auto == false && src2Auto == false)
            {
                if (src1Active)
                {
                    if (src2Active)
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Active;
                    }
                    else
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Inactive;
                    }
                }
                else
                {
                    if (src2Active == true)
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Active;
                    }
                    else
                    {
                        internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive;
                    }
                }
            }
        }

        //NEW FOR NIVNA3
        private int GetSegmentForFrequency(List<IFrequencySweepSegment> list, double dFrequency)
        {
            // Returns the zero-based index of the first segment whose inclusive range holds the
            // frequency, taken as SegmentNum minus one, or -1 for a null or empty list or no
            // match. The caller indexes the same list with it, so SegmentNum must equal list
            // position plus one. Example: segments 1e9 to 2e9 (number 1) and 2e9 to 3e9 (number 2)
            // put 2e9 at index 0, since the earlier segment wins at a shared edge.
            int iSegment = -1;

            if (list != null && list.Count > 0)
            {
                foreach (IFrequencySweepSegment segment in list)
                {
                    if (dFrequency >= segment.StartFreq && dFrequency <= segment.StopFreq)
                    {
                        iSegment = (int)(segment.SegmentNum) - 1;
                        return iSegment;
                    }
                }
            }

            return iSegment;
        }

        //NEW FOR NIVNA3
        private MultipleSourceEquationData getMultipleSourceEquationData()
        {
            // Reads the first multiple-source entry only. Both source multipliers, divisors and
            // offsets come from the SOURCE_1 equation's SRC_1 and SRC_2 terms, and the receiver
            // values from the RECEIVER equation's SRC_1 term; multipliers are narrowed to float.
            // With no multiple-source control the returned object keeps its default values.
            MultipleSourceEquationData multipleSourceEquationData = new MultipleSourceEquationData();
            IMultipleSourceControl multipleSourceControl = this.parent.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.MultipleSource;
            if (multipleSourceControl != null)
            {
                multipleSourceEquationData.fSrc1Multiplier = (float)multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_1].Multiplier;
                multipleSourceEquationData.fSrc2Multiplier = (float)multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_2].Multiplier;
                multipleSourceEquationData.fReceiverMultiplier = (float)multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Multiplier;
                multipleSourceEquationData.fSrc1Divisor = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_1].Divisor;
                multipleSourceEquationData.fSrc2Divisor = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_2].Divisor;
                multipleSourceEquationData.fReceiverDivisor = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Divisor;
                multipleSourceEquationData.fSrc1Offset = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_1].Offset;
                multipleSourceEquationData.fSrc2Offset = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.SOURCE_1][MTEnum.SrcEnum.SRC_2].Offset;
                multipleSourceEquationData.fReceiverOffset = multipleSourceControl[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Offset;
            }
            return multipleSourceEquationData;
        }

        private DspConst.SYSTEM_MEAS_CONFIG GetSystemMeasConfig()
        {
            // Builds the system measurement structure from configuration, trigger and diagnostics
            // settings. Frequency and power limits are copied as they are and level status becomes
            // 1 or 0. EXTERNAL, INTERNAL and MANUAL set both a DSP trigger mode and a trigger
            // type; MANUAL1, INTERNAL_RATIO and RATIO_OFFSET set only the mode, and any other
            // trigger mode leaves both at their defaults. The clock reference and, for Krakatoa,
            // the internal trigger source and six external trigger assignments follow.
            DspConst.SYSTEM_MEAS_CONFIG systemMeasConfig = new DspConst.SYSTEM_MEAS_CONFIG();

            
            // first do Receiver Low Freq Fudge
            systemMeasConfig.LowRcvrFreq = this.parent.SysCtrl.Configuration.LowRcvrFreqFudge;
            systemMeasConfig.HighRcvrFreq = this.parent.SysCtrl.Configuration.HighRcvrFreqFudge;
            systemMeasConfig.LowSrcFreq = this.parent.SysCtrl.Configuration.LowSrcFreqFudge;
            systemMeasConfig.HighSrcFreq = this.parent.SysCtrl.Configuration.HighSrcFreqFudge;
            systemMeasConfig.LowSysPwr = this.parent.SysCtrl.Configuration.MinSrcPower;
            systemMeasConfig.HighSysPwr = this.parent.SysCtrl.Configuration.MaxSrcPower;
            systemMeasConfig.Lvl_Status_En = Convert.ToUInt32(this.parent.Diagnostics.HardwareCal.ApplySetup.LevelStatusOn ? 1 : 0);
            // next is the trigger stuff
            switch (this.parent.SysCtrl.Trigger.TriggerMode)
            {
                case MTEnum.TriggerMode.EXTERNAL:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.EXTERNAL;
                    systemMeasConfig.TriggerType = parent.GetDSPTriggerType(this.parent.SysCtrl.Trigger.ExternalTriggerType);
                    break;

                case MTEnum.TriggerMode.INTERNAL:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.CONTINUOUS;
                    systemMeasConfig.TriggerType = DspConst.TRIGGER_TYPE.EDGE;
                    break;

                case MTEnum.TriggerMode.MANUAL:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.MANUAL_0;
                    systemMeasConfig.TriggerType = parent.GetDSPTriggerType(this.parent.SysCtrl.Trigger.ManualTriggerType);
                    break;

                case MTEnum.TriggerMode.MANUAL1:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.MANUAL_1;
                    break;

                case MTEnum.TriggerMode.INTERNAL_RATIO:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.INTERNAL_RATIO;
                    break;

                case MTEnum.TriggerMode.RATIO_OFFSET:
                    systemMeasConfig.TriggerMode = DspConst.TRIGGER_MODE.RATIO_OFFSET;
                    break;
            }

            // The backplane line selection and trigger delay are passed through as they are; the
            // edge becomes positive or negative from a single boolean.
            systemMeasConfig.PXIeLineSelection = (uint)this.parent.SysCtrl.Trigger.BackplaneLineSelection;
            
            if (this.parent.SysCtrl.Trigger.TriggerPostiveEdge)
            {
                systemMeasConfig.Ext_Trig_Edge = DspConst.EXT_TRIG_EDGE_TYPE.EXT_TRIG_POS_EDGE;
            }
            else
            {
                systemMeasConfig.Ext_Trig_Edge = DspConst.EXT_TRIG_EDGE_TYPE.EXT_TRIG_NEG_EDGE;
            }

            systemMeasConfig.Trig_Delay = this.parent.SysCtrl.Trigger.TriggerDelay;

            // next is the gain ranging config
            systemMeasConfig.GainRangingEn = this.parent.Diagnostics.TroubleShooting.SamplerBounceBit;

            // next is the flag for Krakatoa only to support the Fast IFBW enhancer
            if (this.parent.SysCtrl.IsIFBWEnhancer)
            {
                systemMeasConfig.IFBW_Enhance_En = 1;
            }
            else
            {
                systemMeasConfig.IFBW_Enhance_En = 0;
            }

            uint lRef = 0;
            // The backplane FPGA version string is parsed as a float for the Krakatoa comparison
            // below; float.Parse throws on a null or non-numeric string, and that exception leaves
            // this method.
            float ver = float.Parse(this.parent.SysCtrl.Configuration.BackplaneFPGAVersion);
            if(this.parent.SysCtrl.ValleNor == MTEnum.ValleNor.KRAKATOA)
            {
                // For Krakatoa, a version above 1.04 sends 2 for internal and external output
                // alike, while older versions send 0 or 1. Example: version 1.05 with EXT_REF_OUT
                // gives 2, version 1.04 gives 1. The 100 MHz reference input always gives 2, and
                // an unmatched connection leaves 0.
                switch (this.parent.SysCtrl.HundredMHzRefConnection)
                {
                    case MTEnum.HundredMHzReference.INT_REF_OUT:
                        lRef = (uint)((ver > (float)1.04) ? 2 : 0);
                        break;
                    case MTEnum.HundredMHzReference.EXT_REF_OUT:
                        lRef = (uint)((ver > (float)1.04) ? 2 : 1);
                        break;
                    case MTEnum.HundredMHzReference.EXT_REF_100MHzReferenceInput:
                        lRef = 2;
                        break;
                }
            }
            else if(this.parent.SysCtrl.ValleNor == MTEnum.ValleNor.VESUVIUS)
            {
                // For Vesuvius the 10 MHz connection maps straight to 0, 1 or 2; any other model
                // leaves the reference at 0.
                switch (this.parent.SysCtrl.TenMHzRefConnection)
                {
                    case MTEnum.TenMHzReference.INT_REF_OUT:
                        lRef = 0;
                        break;
                    case MTEnum.TenMHzReference.EXT_REF_OUT:
                        lRef = 1;
                        break;
                    case MTEnum.TenMHzReference.EXT_REF_10MHzReferenceInput:
                        lRef = 2;
                        break;
                }
            }

            systemMeasConfig.Clock_Reference = lRef;

            // Determines AnalogPulsedTriggerDelayGain (set  to refer Register info or as set functions were before)
            if (parent.SysCtrl.ValleNor == MTEnum.ValleNor.KRAKATOA)
            {
                // The internal trigger source is 1 for INTERNAL_RATIO and 0 for RATIO_OFFSET, and
                // other modes leave it at its default; any nonzero clock reference then forces it
                // to 0. Example: INTERNAL_RATIO with an external reference (lRef 1 or 2) ends with
                // source 0.
                switch (parent.SysCtrl.Trigger.TriggerMode)
                {
                    case MTEnum.TriggerMode.INTERNAL_RATIO:
                        systemMeasConfig.InternalTriggerSource = 1;
                        break;
                    case MTEnum.TriggerMode.RATIO_OFFSET:
                        systemMeasConfig.InternalTriggerSource = 0;
                        break;
                }

                if (systemMeasConfig.Clock_Reference > 0)
                {
                    systemMeasConfig.InternalTriggerSource = 0;
                }

                // Six entries in fixed order: sampler clock out, sweep trigger complete, ref180
                // trigger complete, sweep start chop, hold trigger complete and sweep hold chop;
                // each gets its assigned line and line type converted to DSP codes. For Vesuvius
                // this array is not filled.
                systemMeasConfig.Ext_Trigger = new DspConst.EXT_TRIGGER_STRUCT[6];

                systemMeasConfig.Ext_Trigger[0].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SAMPLER_CLOCKOUT].TriggerLine);
                systemMeasConfig.Ext_Trigger[0].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SAMPLER_CLOCKOUT].TriggerLineType);

                systemMeasConfig.Ext_Trigger[1].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_TRIGGERCOMPLETE].TriggerLine);
                systemMeasConfig.Ext_Trigger[1].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_TRIGGERCOMPLETE].TriggerLineType);

                systemMeasConfig.Ext_Trigger[2].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.REF180_TRIGGERCOMPLETE].TriggerLine);
                systemMeasConfig.Ext_Trigger[2].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.REF180_TRIGGERCOMPLETE].TriggerLineType);

                systemMeasConfig.Ext_Trigger[3].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_STRTCHOP].TriggerLine);
                systemMeasConfig.Ext_Trigger[3].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_STRTCHOP].TriggerLineType);

                systemMeasConfig.Ext_Trigger[4].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.HOLD_TRIGGERCOMPLETE].TriggerLine);
                systemMeasConfig.Ext_Trigger[4].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.HOLD_TRIGGERCOMPLETE].TriggerLineType);

                systemMeasConfig.Ext_Trigger[5].ExtTrigLine = (byte)this.GetTriggerLine(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_HOLDCHOP].TriggerLine);
                systemMeasConfig.Ext_Trigger[5].ExtTrigType = (byte)this.GetTriggerType(parent.SysCtrl.Trigger.TriggerAssignmentCollection[MTEnum.Triggers.SWEEP_HOLDCHOP].TriggerLineType);
            }
            return systemMeasConfig;
        }

        //NEW FOR NIVNA3
        private int GetTriggerType(MTEnum.TriggerPXILineType pxilineType)
        {
            // Maps PXI line types to codes 0 to 4 in the order input, input x2, input x4, output,
            // reverse output; any other value returns 100, which still fits the byte cast at the
            // call site.
            int trigType = 100;

            switch (pxilineType)
            {
                case MTEnum.TriggerPXILineType.INPUT:
                    trigType = 0;
                    break;
                case MTEnum.TriggerPXILineType.INPUT_X2:
                    trigType = 1;
                    break;
                case MTEnum.TriggerPXILineType.INPUT_X4:
                    trigType = 2;
                    break;
                case MTEnum.TriggerPXILineType.OUTPUT:
                    trigType = 3;
                    break;
                case MTEnum.TriggerPXILineType.REVERSE_OUTPUT:
                    trigType = 4;
                    break;
            }

            return trigType;
        }

        //NEW FOR NIVNA3
        private int GetTriggerLine(MTEnum.BackPlaneTriggerLines triggerLine)
        {
            // LINE0 to LINE7 map to 0 to 7 and PFI0 to 8; STAR, NONE and any unlisted value return
            // 9, the first two through an explicit case and the rest through the initial value.
            int trigLine = 9;

            switch (triggerLine)
            {
                case MTEnum.BackPlaneTriggerLines.LINE0:
                    trigLine = 0;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE1:
                    trigLine = 1;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE2:
                    trigLine = 2;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE3:
                    trigLine = 3;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE4:
                    trigLine = 4;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE5:
                    trigLine = 5;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE6:
                    trigLine = 6;
                    break;
                case MTEnum.BackPlaneTriggerLines.LINE7:
                    trigLine = 7;
                    break;
                case MTEnum.BackPlaneTriggerLines.PFI0:
                    trigLine = 8;
                    break;
                case MTEnum.BackPlaneTriggerLines.STAR:
                case MTEnum.BackPlaneTriggerLines.NONE:
                    trigLine = 9;
                    break;
            }

            return trigLine;
        }
        #endregion
    }



}
#endregion
