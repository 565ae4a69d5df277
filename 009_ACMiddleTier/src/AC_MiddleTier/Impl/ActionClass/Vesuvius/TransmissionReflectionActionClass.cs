/*
 * Drains the action bits queued for one transmission/reflection channel and carries them out,
 * sending lists, configurations, and start, stop and hold commands to the DSP channel and to the
 * USB hardware interface. Execute moves the pending bits from the parent's ActionFlag into
 * LocalAction under the parent's busy lock. It then walks a fixed order of stages: each stage
 * tests one bit, calls a parent handler or the hardware, and in most cases clears that bit. Bits
 * still on at the end are handed back to ActionFlag in the finally block, which also releases the
 * busy state and starts the DSP channel sweep. The private helpers serve that pass with self-test
 * point counts, power-list copying, post-processing regeneration and time-domain marking. The
 * public power-slope worker and setApplicationNumPoints read and write the same parent state.
 */
using System;
using System.Collections.Generic;

using Mobius_USB_Interface;
using Mobius_USB_Interface_Krakatoa;

using RalleRa;
using static RalleRa.DspConst;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.PostProcessing ;


using DATA_POINT_ATTRIBUTES = RalleRa.DspConst.DATA_POINT_ATTRIBUTES;
using MEAS_CONFIGURATION = RalleRa.DspConst.MEAS_CONFIGURATION;

namespace AC_MiddleTier.Impl.ActionClass.Vesuvius
{
    /// <summary>
    /// Implements the channel action pass for IITransmissionReflectionActionClass. All the state it
    /// reads and writes lives on the parent action: the action masks, flags, busy object, DSP
    /// channel and system controller. The class itself holds only two references.
    /// </summary>
    internal class TransmissionReflectionActionClass : IITransmissionReflectionActionClass
    {
        #region Property
        /// <summary>
        /// Owning action. It supplies busyObject for locking, the ActionFlag and LocalAction masks,
        /// CommandPendingFlag, the DSP channel and the handlers that the stages delegate to.
        /// </summary>
        private TransmissionReflectionAction parent;
        /// <summary>
        /// Hardware interface used for tuning, self test, reference, trigger and time stamp
        /// commands. It may be null; most stages that use it check for null first and then only
        /// clear their bit.
        /// </summary>
        private IMobius mobius2;
        #endregion Property

        #region Constructor
        /// <summary>
        /// Stores both references as given. Nothing is checked here, so a null parent fails only
        /// when Execute runs.
        /// </summary>
        public TransmissionReflectionActionClass(TransmissionReflectionAction parent, IMobius mobius2)
        {
            this.parent = parent;
            this.mobius2 = mobius2;
        }
        #endregion Constructor

        #region Execute()
        /// <summary>
        /// Executes the actions, that have been defined in Localmask field. This method is what use 
        /// to control everything.
        /// </summary>
        /// <exception cref="Exception">An error occurred.</exception>
        public void Execute()
        {
            // Serializes whole passes on the parent's busy object so that two callers cannot
            // interleave stages or share LocalAction. A second caller blocks until the current
            // pass, including its finally block, has finished.
            lock (parent.busyObject)
            {
                MtELWrapper.WriteInfoToEventLog("Entering TRAction.");
                try
                {
                    ((ActionBusyObject)parent.BusyObject).IsBusy = true;
                    // Marks the action busy and resets the Busy event before any work, so waiters
                    // block until the finally block sets it again. The finally block undoes both
                    // steps even when a stage throws.
                    parent.BusyObject.Busy.Reset();

                    //get the Action phase and clear the field, so any other things who want to call the 
                    //ActionClass can switch bit on later on.
                    parent.LocalAction.SetMask(parent.ActionFlag.GetAndClearField());

                    // Set by the VCO tuning stages and by parent send handlers that take it by
                    // ref. Once true, it forces the start block near the end to run even when
                    // SendStartSweep is off.
                    bool ActionSelectTransmission = false;
                    // Selects StartRepeatSweep instead of Start when the sweep is finally started.
                    // It becomes true only when the drained mask equals one of the six exact
                    // combinations tested below. The test uses IsEqual, not AnyOn, so a single
                    // extra bit disqualifies the mask.
                    bool ActionRepeatSweepFlag = false;

                    //Change Flags for SendRepeatAction
                    if ((parent.LocalAction.IsEqual(ActionBitField.Flag.SendRepeatSweep))
                        //NC12
                        || parent.LocalAction.IsEqual(
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.SendHoldSweep |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.RegeneratePCFromZero
                        )
                        ||
                        //CalApp
                        parent.LocalAction.IsEqual(
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.RegeneratePCFromZero
                        )
                        ||
                        parent.LocalAction.IsEqual(
                            ActionBitField.Flag.SendStopSweep |
                            ActionBitField.Flag.SendStartSweep |
                            ActionBitField.Flag.SendHoldSweep |
                            ActionBitField.Flag.ClearDataBuffer |
                            ActionBitField.Flag.GetNIOSQuery
                        )
                        || parent.LocalAction.
                            IsEqual(
                                    ActionBitField.Flag.SendStopSweep |
                                    ActionBitField.Flag.SendStartSweep |
                                    ActionBitField.Flag.ClearDataBuffer |
                                    ActionBitField.Flag.GetNIOSQuery
                            )
                        || parent.LocalAction.IsEqual(ActionBitField.Flag.RestartSweep))
                    {
                        // All four conditions must hold: the hold function is UnholdState, the
                        // hardware is present, it reports CanSendRepeatSweep, and
                        // WriteSingleSweepFlag is set. For example, a drained mask of exactly
                        // RestartSweep while the channel is held leaves the flag false, so a plain
                        // Start is sent later.
                        if ((parent.HoldFunction == HOLD_FUNCTION.UnholdState) && (mobius2 != null) && (mobius2.CanSendRepeatSweep)
                            && (mobius2.WriteSingleSweepFlag))
                        {
                            // Read only in the start block, where it chooses the repeat command
                            // over the plain start.
                            ActionRepeatSweepFlag = true;
                        }
                    }
                    else
                    {
                        // Handles every mask that is not one of the repeat combinations; an empty
                        // mask passes through untouched.
                        if (parent.LocalAction.AnyOn())
                        {
                            // For exactly SendStartSweep with RegeneratePCFromZero, with or
                            // without ClearDataBuffer, the start bit is dropped so the pass only
                            // clears and regenerates. After the drop the mask is
                            // RegeneratePCFromZero or ClearDataBuffer plus RegeneratePCFromZero.
                            // Both of these are exempt in the next test, so CanSendRepeatSweep is
                            // left alone.
                            if (parent.LocalAction.IsEqual(
                                    ActionBitField.Flag.SendStartSweep |
                                    ActionBitField.Flag.RegeneratePCFromZero) ||
                                parent.LocalAction.IsEqual(
                                    ActionBitField.Flag.SendStartSweep |
                                    ActionBitField.Flag.ClearDataBuffer |
                                    ActionBitField.Flag.RegeneratePCFromZero)
                                )
                            {
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendStartSweep);
                            }

                            // Any other non-empty mask withdraws the hardware's repeat-sweep
                            // permission, except the three regeneration and NIOS-only masks
                            // listed. A later drain then cannot take the repeat path until
                            // CanSendRepeatSweep is set true again.
                            if (
                                !parent.LocalAction.IsEqual(
                                    ActionBitField.Flag.RegeneratePCFromZero) &&
                                !parent.LocalAction.IsEqual(ActionBitField.Flag.GetNIOSQuery) &&
                                !parent.LocalAction.IsEqual(ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.RegeneratePCFromZero) &&
                                mobius2 != null
                                )
                            {
                                // Changed only when the hardware interface exists; with mobius2
                                // null the permission is not touched.
                                mobius2.CanSendRepeatSweep = false;

                            }

                        }

                    }

                    // Turns any drained bit into a pending command. When no bit is on and nothing
                    // was pending from before, every stage is skipped and only the finally block
                    // runs.
                    if (parent.LocalAction.AnyOn() && (!parent.CommandPendingFlag))
                    {
                        // The flag is not set again if a previous pass left it true; that pending
                        // state alone is enough to run the stages.
                        parent.CommandPendingFlag = true;

                    }

                    if (parent.CommandPendingFlag)
                    {
                        // Cleared as soon as it is seen so that the gated stages below run. Each
                        // later stage tests it for false. If a parent handler sets it true again,
                        // every remaining gated stage is skipped and its bit stays in LocalAction,
                        // to be handed back to ActionFlag in finally for another pass.
                        parent.CommandPendingFlag = false;

                        // Copies parent settings into their local working copies. It runs before
                        // any list or configuration stage reads them.
                        parent.AssignLocalVariables();

                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.LocalPassThru))
                        {
                            // LocalPassThru is only consumed here; no stage acts on it.
                            parent.LocalAction.SetOff(ActionBitField.Flag.LocalPassThru);

                        }

                        // First gated stage. From here on, each gate sees a true flag only if a
                        // handler called in this pass set it.
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePowerList))
                            {
                                // The bit is cleared whether the update succeeds or throws, so a
                                // failing power list update is logged once and not retried on the
                                // next pass.
                                try
                                {
                                    ((LinearPowerSweep)parent.ChannelComponents.LinearPowerSweep).UpdatePowerList();
                                    parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
                                }
                                catch (Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("Exception occurred in UpdatePowerList of ActionClass.",
                                        e);
                                    parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePowerList);
                                }
                            }


                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            // Rebuilds the frequency list according to the current system state:
                            // IF normalization, self test or normal operation. The bit is cleared
                            // after whichever branch runs.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateFreqList))
                            {
                                //Handle updat freqlist action based on Current System States.
                                if( parent.SysCtrl.SystemState == SystemStateEnum.IFNormalizationInProgress)
                                {
                                    // Generates the normalization list and requests new point
                                    // counts from the parent. It clears UpdateFreqList itself and
                                    // logs and swallows its own exceptions, so this pass
                                    // continues.
                                    handleUpdateFreqListActionForIFNormalization();
                                }
                                else if (parent.SysCtrl.SystemState == SystemStateEnum.SelfTestInProgress)
                                {
                                    //Vesuvius self test sends 51 frequency points to the DSP to get self test results.
                                    mobius2.LockUSB();
                                    // Runs after the USB interface has been locked on the line
                                    // above. The matching UnlockUSB in this method is in the
                                    // Krakatoa branch of the START_TRIGGER_SELFTEST case. The
                                    // self-test list is built first, then the point counts are
                                    // sent.
                                    parent.handleUpdateFreqListForSelfTestAction();
                                    // Sends point attributes directly to the hardware rather than
                                    // through the DSP channel; failures are logged inside it.
                                    handleSendSelfTestNumpoints();
                                }
                                else
                                {
                                    // Normal operation: the parent rebuilds the channel frequency
                                    // list.
                                    parent.handleUpdateFreqListAction();
                                }

                                parent.LocalAction.SetOff(ActionBitField.Flag.UpdateFreqList);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateRcvrFreqList))
                            {
                                // The receiver frequency list is handled by the parent with no
                                // system-state test.
                                parent.handleUpdateRcvrFreqListAction();
                                parent.LocalAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            // The power slope list is rebuilt on the frequency sweep component,
                            // whereas UpdatePowerList uses the power sweep component. Exceptions
                            // are not caught here and reach the outer catch.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.UpdatePwrSlopeList))
                            {
                                ((LinearFrequencySweep)parent.ChannelComponents.LinearFrequencySweep)
                                    .UpdatePowerSlopeList();
                                parent.LocalAction.SetOff(ActionBitField.Flag.UpdatePwrSlopeList);

                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            // When SendStopSweep is off, the else branch covers any non-empty mask
                            // other than the five regeneration and buffer-clear combinations
                            // listed. That branch only logs and sends no stop.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopSweep))
                            {
                                // Stops the channel with both RF and IF sources disabled. This
                                // stage comes before the buffer, list and configuration stages.
                                parent.DspChannel.Execute.Stop(STOP_FUNCTION.STOP_DISABLE_RF_AND_IF_SOURCE);
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendStopSweep);
                                MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
                            }
                            else if (
                                    (parent.LocalAction.AnyOn()) &&
                                    ((!parent.LocalAction.IsEqual(ActionBitField.Flag.RegeneratePCFromZero)) &&
                                     (!parent.LocalAction.IsEqual(ActionBitField.Flag.GetNIOSQuery)) &&
                                     (!parent.LocalAction.IsEqual(ActionBitField.Flag.ClearDataBuffer))
                                     && (!parent.LocalAction.IsEqual(ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.RegeneratePCFromZero))
                                     && (!parent.LocalAction.IsEqual(ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.ClearDataBuffer | ActionBitField.Flag.RegeneratePCFromZero))
                                    )
                                )
                            {
                                //This is to bypass sending StopSweep in startup state with TSMode on,
                                //so startup in TSMode behaves the same way as startup with TSMode off.
                                MtELWrapper.WriteInfoToEventLog("Send Channel Stop Sweep");
                            }
                        }

                        // Starts source VCO tuning when SendHundredMhzReference is on. The inner
                        // catch only logs a hardware failure, so the bit is cleared and
                        // ActionSelectTransmission is set either way. The outer catch covers the
                        // logging and flag calls. This stage is not gated on CommandPendingFlag.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendHundredMhzReference) && (mobius2 != null))
                        {
                            try
                            {
                                try
                                {
                                    mobius2.StartTSSrcVCOTuning();
                                }
                                catch (Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("" + e.Message + ": Execute()->ActionBitField.Flag.SendTBSInitSrcVCOTunning");
                                }
                                //ActionBitField.Flag.SendHundredMhzReference
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendHundredMhzReference);
                                MtELWrapper.WriteInfoToEventLog("Send SRC VCO Tunning Mode to DSP.");
                                // Forces the start block to run even without SendStartSweep, so a
                                // sweep follows the tuning command.
                                ActionSelectTransmission = true;
                            }
                            catch (Exception e)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception caught in SendTBSInitSrcVCOTunning.", e);
                            }
                        }

                        // Same pattern for LO VCO tuning: the bit is cleared and a sweep is
                        // requested whether or not StartTSLOVCOTuning threw.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSInitLOVCOTunning) && (mobius2 != null))
                        {
                            try
                            {
                                try
                                {
                                    mobius2.StartTSLOVCOTuning();
                                }
                                catch (Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("" + e.Message + ": Execute()->ActionBitField.Flag.SendTBSInitLOVCOTunning");
                                }
                                //ActionBitField.Flag.SendTBSInitLOVCOTunning
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSInitLOVCOTunning);
                                MtELWrapper.WriteInfoToEventLog("Send LO VCO Tunning Mode to DSP.");
                                ActionSelectTransmission = true;
                            }
                            catch (Exception e)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception caught in SendTBSInitLOVCOTunning.", e);
                            }
                        }


                        // Same pattern for the default tuning mode. Like the two tuning stages
                        // before it, it only needs the hardware interface to be present.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendTBSInitDefault) && (mobius2 != null))
                        {
                            try
                            {
                                try
                                {
                                    mobius2.StartTSDefault();
                                }
                                catch (Exception e)
                                {
                                    MtELWrapper.WriteErrorToEventLog("" + e.Message + ": Execute()->ActionBitField.Flag.SendTBSInitDefault()");
                                }
                                //ActionBitField.Flag.SendTBSInitDefault
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendTBSInitDefault);
                                MtELWrapper.WriteInfoToEventLog("Send Default Tunning Mode to DSP.");
                                ActionSelectTransmission = true;
                            }
                            catch (Exception e)
                            {
                                MtELWrapper.WriteErrorToEventLog("Exception caught in SendTBSInitDefault.", e);
                            }
                        }

                        // NIOS queries are chosen by a separate ushort mask on the system
                        // controller, not by LocalAction. GetNIOSQuery only says that mask should
                        // be read.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.GetNIOSQuery))
                        {

                            // Works on a copy of the query mask. Bits are tested on the copy while
                            // each handled bit is cleared on the live SysCtrl.NiosQueryBit, so a
                            // query bit set after the copy stays on for a later pass.
                            UShortBitFieldClass nios = new UShortBitFieldClass(parent.SysCtrl.NiosQueryBit.Mask);

                            if (nios.AnyOn(UShortBitFieldClass.Flag.GetTemperature))
                            {
                                MtELWrapper.WriteInfoToEventLog("GetTemperature send");
                                // The temperature query goes through the DSP channel; the other
                                // two queries go to the hardware interface.
                                parent.DspChannel.Query.GetTemperatureSensor();
                                parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetTemperature);
                            }
                            if (nios.AnyOn(UShortBitFieldClass.Flag.GetReadyForTrigger))
                            {
                                if (mobius2 != null)
                                {
                                    MtELWrapper.WriteInfoToEventLog("GetReadyForTrigger send");
                                    mobius2.GetReadyForTrigger();

                                }
                                // Cleared even when mobius2 is null, so the request is dropped
                                // rather than kept.
                                parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.GetReadyForTrigger);
                            }
                            if (nios.AnyOn(UShortBitFieldClass.Flag.SetTDKey))
                            {
                                if (mobius2 != null)
                                {
                                    MtELWrapper.WriteInfoToEventLog("SetTDKey send");
                                    bool actionfailed = false;
                                    // TdKey comes from the system controller; the hardware reports
                                    // its failure state by ref into actionfailed.
                                    mobius2.SetTDKey(parent.SysCtrl.TdKey, ref actionfailed);
                                }
                                parent.SysCtrl.NiosQueryBit.SetOff(UShortBitFieldClass.Flag.SetTDKey);
                            }

                            // Cleared after the three query bits are handled, whether or not any
                            // of them was set.
                            parent.LocalAction.SetOff(ActionBitField.Flag.GetNIOSQuery);
                        }

                        // Only the two self-test start functions are handled here. Any other
                        // function sends nothing in this stage, yet the bit is still cleared
                        // below.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                        {
                            if (mobius2 != null)
                            {
                                // Runs only when the hardware interface exists; without it the bit
                                // is cleared with nothing sent.
                                switch (parent.StartFunction.Function)
                                {
                                    case START_FUNCTION.START_POWERUP_SELFTEST:
                                        {
                                            try
                                            {
                                                // Vesuvius and Krakatoa keep results in separate
                                                // collections, SelfTestsResults and
                                                // SelfTestsResultsK. A ValleNor value matching
                                                // neither triggers nothing. Power-up runs test part
                                                // 1.
                                                if (parent.SysCtrl.ValleNor == ValleNor.Vesuvius)
                                                {
                                                    mobius2.TriggerSelfTest(parent.SysCtrl.Diagnostics.SelfTest.SelfTestsResults,SelfTestType.Ve_Part1);

                                                }
                                                else if (parent.SysCtrl.ValleNor == ValleNor.Krakatoa)
                                                {
                                                    mobius2.TriggerSelfTest(parent.SysCtrl.Diagnostics.SelfTest.SelfTestsResultsK, SelfTestType.Ve_Part1);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                // Trigger failures are logged and do not stop the
                                                // pass.
                                                MtELWrapper.WriteErrorToEventLog(e.Message +": Execute in TransmissionReflectionActionVesuvius.cs");
                                            }

                                            break;
                                        }
                                    // A triggered self test runs part 2, with the same product
                                    // split as power-up.
                                    case START_FUNCTION.START_TRIGGER_SELFTEST:
                                        {
                                            try
                                            {
                                                if (parent.SysCtrl.ValleNor == ValleNor.Vesuvius)
                                                {
                                                    mobius2.TriggerSelfTest(parent.SysCtrl.Diagnostics.SelfTest.SelfTestsResults,SelfTestType.Ve_Part2);
                                                }
                                                else if (parent.SysCtrl.ValleNor == ValleNor.Krakatoa)
                                                {
                                                    ((SelfTest)parent.SysCtrl.Diagnostics.SelfTest).SelfTestCompleteEvent.Reset();
                                                    // For Krakatoa the completion event is reset before
                                                    // triggering, so a waiter cannot see an earlier
                                                    // signal. When the trigger returns false, the system
                                                    // state becomes AbortedSelfTest and the event is set
                                                    // so a waiter wakes instead of waiting for a result.
                                                    if (!mobius2.TriggerSelfTest(parent.SysCtrl.Diagnostics.SelfTest.SelfTestsResultsK, SelfTestType.Ve_Part2))
                                                    {
                                                        MtELWrapper.WriteErrorToEventLog("Self Test failed!!");
                                                        parent.SysCtrl.SystemState = SystemStateEnum.AbortedSelfTest;
                                                        ((SelfTest)parent.Diagnostics.SelfTest).SelfTestCompleteEvent.Set();
                                                    }
                                                    // Releases the USB lock taken in the self-test
                                                    // frequency list stage. It is reached only when
                                                    // TriggerSelfTest returns without throwing.
                                                    mobius2.UnlockUSB();
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                MtELWrapper.WriteErrorToEventLog(e.Message +": Execute in TransmissionReflectionActionVesuvius.cs");
                                            }
                                            break;
                                        }

                                }
                            }

                            // Cleared even when mobius2 is null or the function matched no case.
                            parent.LocalAction.SetOff(ActionBitField.Flag.SendStartFunction);
                            MtELWrapper.WriteInfoToEventLog("Send Start Function");
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.ClearDataBuffer))
                            {
                                // Gated like the stop stage, so buffers are cleared after the stop
                                // and before the new lists and configuration are sent.
                                parent.ClearDataBuffers();
                                parent.LocalAction.SetOff(ActionBitField.Flag.ClearDataBuffer);
                                MtELWrapper.WriteInfoToEventLog("Clear Data Buffer");
                            }
                        }

                        //DSP command sending for spec'ed state
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
                            {
                                // Holds the channel using the parent's current HoldFunction.
                                parent.DspChannel.Execute.Hold(parent.HoldFunction);

                                //Krakatoa IF Deno and LF should hold also
                                if ((parent.HoldFunction == HOLD_FUNCTION.ZeroedState) || (parent.HoldFunction == HOLD_FUNCTION.Default))
                                {
                                    // For a ZeroedState or Default hold, RF power is also switched
                                    // off when the hold setup does not keep RF on.
                                    if (!parent.SysCtrl.HoldSetup.HoldCondition.RF)
                                    {
                                        parent.SysCtrl.HandleRFPowerOffState();
                                    }
                                }
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                                MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
                            }

                        }

                        #region IF Normalization use only

                        if (parent.CommandPendingFlag == false)
                        {
                            // IF normalization stage. When SendFreqList is also on, the frequency
                            // list is sent before the normalization settings.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.PerformIFNormalization))
                            {
                                if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqList))
                                {
                                    parent.handleSendFreqListAction(ref ActionSelectTransmission);
                                }

                                // The IF gain-ranging configuration is built by the parent and
                                // sent as one structure.
                                IF_GR_CONFIG ifGrconfig = parent.GetIFGRConfig();

                                //Different Recall State(1 for IF, 2 for LF, 4 for Denominator, 256 for Gain) under IF GR Config CELSA will use this information accordingly.
                                parent.DspChannel.Config.SetIfNormalize(ifGrconfig);

                                // Cleared after the configuration has been sent to the DSP.
                                parent.LocalAction.SetOff(ActionBitField.Flag.PerformIFNormalization);
                            }

                        }
                        #endregion

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqList))
                            {
                                // The bit is cleared before the handler runs, so the handler can
                                // turn it back on and have it survive to the finally block.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqList);
                                parent.handleSendFreqListAction(ref ActionSelectTransmission);
                            }
                        }

                        //ActionBitField.Flag.SendDataPointAttributes (this needs to be done before SendMeasurementConfig!!)
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendDataPointAttributes))
                            {
                                // A fresh attribute structure is passed by ref for the handler to
                                // fill; it is not used after this stage.
                                DATA_POINT_ATTRIBUTES _attributes = new DATA_POINT_ATTRIBUTES();
                                parent.handleSendDataPointAttributeAction(ref _attributes, ref ActionSelectTransmission);
                            }
                        }

                        //ActionBitField.Flag.SendMeasurementConfig This data is sent as a whole! this insures that no half state configuration will be sent!
                        if (parent.CommandPendingFlag == false)
                        {
                            // Sent after the data point attributes, as the comment above requires.
                            // The handler fills a fresh structure by ref.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasurementConfig))
                            {
                                MEAS_CONFIGURATION _measConfig = new MEAS_CONFIGURATION();
                                parent.handleSendMeasurementConfigurationAction(ref _measConfig, ref ActionSelectTransmission);
                            }
                        }

                        //ActionBitField.Flag.SendFreqIndex
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFreqIndex))
                            {
                                // Cleared before the handler, in the same way as SendFreqList.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendFreqIndex);
                                parent.handleSendFreqIndexAction(ref ActionSelectTransmission);
                            }
                        }

                        //ActionBitField.Flag.ReconfigureDataBuffer
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.ReconfigureDataBuffer))
                            {
                                // This stage does not clear the bit itself.
                                parent.handleReconfigureDataBufferAction();
                            }
                        }

                        //ActionBitField.Flag.SendPowerList
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerList))
                            {
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerList);
                                // Linear/log frequency sweeps use the power slope list; other
                                // sweeps use the plain power list. The bit is cleared before
                                // either handler runs.
                                if (!parent.IsLinearLogFreq())
                                {
                                    parent.handleSendPowerListAction(ref ActionSelectTransmission);
                                }
                                else
                                {
                                    parent.handleSendPowerSlopeListAction(ref ActionSelectTransmission);
                                }
                            }
                        }

                        //ActionBitField.Flag.SendPowerIndex
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendPowerIndex))
                            {
                                // Same linear/log split for the power index. This stage does not
                                // clear the bit itself.
                                if (!parent.IsLinearLogFreq())
                                {
                                    parent.handlePowerIndexAction(ref ActionSelectTransmission);
                                }
                                else
                                {
                                    parent.handlePowerSlopeIndexAction(ref ActionSelectTransmission);
                                }
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.UpdateTimeList))
                            {
                                // Time list update; this stage does not clear the bit.
                                parent.handleUpdateTimeListAction();
                            }
                        }

                        //Need to be done after AttenuationCalCoefficient and ALCControlData handling
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendAllFlatnessCalCoefficient))
                            {
                                // Consumed without any other action.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendAllFlatnessCalCoefficient);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            //SendFlatnessCalCoefficients
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendFlatnessCalCoefficient))
                            {
                                // Called before any configuration call below, so the flatness data
                                // is gathered from the refreshed display list.
                                parent.GetFrequencyListDisplay(); //displayfrequencylist is used in gathering alc data
                                MEAS_CONFIGURATION measConfig = new MEAS_CONFIGURATION ();
                                DATA_POINT_ATTRIBUTES attributes = new DATA_POINT_ATTRIBUTES();
                                //ActionBitField.Flag.SendMeasurementConfig This data is sent as a whole! this insures that no half state configuration will be sent!
                                //brings in the SweepType Mode1= Power sweep Mode0=FrequencySweep

                                MTEnum.InternalSourceStatus _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                // Starts empty and is replaced only when Application is 1. For
                                // Application 0 the source status is reset and the equation keeps
                                // its earlier value.
                                MultipleSourceEquationData _multiEquation = new MultipleSourceEquationData();

                                #region convert frequencyList
                                List<double> freqList;
                                FREQ_LIST dspFreqList;
                                freqList = parent.ChannelComponents.FrequencyList;
                                dspFreqList = new FREQ_LIST();
                                // Converts the channel's double frequency list into the DSP
                                // FREQ_LIST structure through the out parameter, replacing the one
                                // created just above.
                                parent.convertFrequencyListtoFREQLIST(freqList, out dspFreqList);
                                #endregion

                                try
                                {
                                    // Flatness coefficients are sent only through the DspConfig
                                    // implementation. Any other configuration type skips the send
                                    // but still reaches the completion signals below.
                                    if (parent.DspChannel.Config is DspConfig)
                                    {
                                        // Both handlers fill measConfig and attributes by ref and
                                        // may set ActionSelectTransmission, which later forces a
                                        // sweep start.
                                        parent.handleSendMeasurementConfigurationAction(ref measConfig, ref ActionSelectTransmission);
                                        parent.handleSendDataPointAttributeAction(ref attributes, ref ActionSelectTransmission);
                                        //Logic Group SetFlatnessCalCoefficients(P1&P2)
                                        DspConfig config = (DspConfig)parent.DspChannel.Config;
                                        // Index 0 and index 1 are the flatness enables for the two
                                        // ports sent with each device; a non-zero En_Flatness_Cal
                                        // means enabled.
                                        bool[] en_AlcConfig = new bool[2];
                                        en_AlcConfig[0] = (measConfig.En_Flatness_Cal[0] == 0 ? false : true);//loal = 1
                                        en_AlcConfig[1] = (measConfig.En_Flatness_Cal[1] == 0 ? false : true);//hial = 0


                                        //Krakatoa External Flatness Correction data will be sent regardless.
                                        if (parent.SysCtrl.Configuration.IsExternalPortsTestSetOn)
                                        {
                                            // With the external test set on, the optical bypass
                                            // device is sent first, using ports 3 and 4. For
                                            // Application 1 the source status and equation come
                                            // from OpticalBypass. For Application 0 the status is
                                            // reset. Any other value keeps what earlier code left
                                            // in both variables.
                                            if (measConfig.Application == 1)
                                            {
                                                parent.getInternalSourceStatus(Device.OpticalBypass, ref _attenEnable);
                                                _multiEquation = parent.getMultipleSourceEquationData(Device.OpticalBypass);

                                            }
                                            else if (measConfig.Application == 0)
                                            {
                                                _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                            }

                                            en_AlcConfig[0] =
                                                parent.ISysCtrl.ChannelCollection[0].CurrentApplication.
                                                    LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port3].
                                                    IsFlatnessCal;
                                            en_AlcConfig[1] =
                                                parent.ISysCtrl.ChannelCollection[0].CurrentApplication.
                                                    LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port4].
                                                    IsFlatnessCal;
                                            // Both FrequencyList calls pass the same frequency
                                            // list, measurement configuration and attributes, and
                                            // true as the fifth argument. Only the device, the
                                            // enables, the source status and the equation differ.
                                            config.FrequencyList(Device.OpticalBypass, dspFreqList, measConfig, attributes,
                                                                 true, en_AlcConfig,
                                                                 parent.Diagnostics.TroubleShooting.
                                                                     TSFixedGainMode,
                                                                 parent.Diagnostics.TroubleShooting.TSDACValue, _attenEnable,
                                                                 _multiEquation, parent.SysCtrl.ALCOff,
                                                                 parent.SysCtrl.Configuration.
                                                                     IsExternalPortsTestSetOn);
                                        }


                                        // The PnaX device is sent on every DspConfig pass, using
                                        // ports 1 and 2. When Application is neither 0 nor 1, the
                                        // status and equation left by the optical bypass branch
                                        // are reused.
                                        if (measConfig.Application == 1)
                                        {
                                            parent.getInternalSourceStatus(Device.PnaX, ref _attenEnable);
                                            _multiEquation = parent.getMultipleSourceEquationData(Device.PnaX);

                                        }
                                        else if (measConfig.Application == 0)
                                        {
                                            _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                        }

                                        en_AlcConfig[0] = parent.ISysCtrl.ChannelCollection[0].CurrentApplication.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port1].IsFlatnessCal;
                                        en_AlcConfig[1] = parent.ISysCtrl.ChannelCollection[0].CurrentApplication.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port2].IsFlatnessCal;

                                        config.FrequencyList(Device.PnaX, dspFreqList, measConfig, attributes, true, en_AlcConfig,
                                            parent.Diagnostics.TroubleShooting.TSFixedGainMode,
                                            parent.Diagnostics.TroubleShooting.TSDACValue, _attenEnable, _multiEquation, 
                                            parent.SysCtrl.ALCOff, parent.SysCtrl.Configuration.IsExternalPortsTestSetOn);                       
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A configuration failure is logged and the stage continues,
                                    // so the completion signals below are still raised.
                                    MtELWrapper.WriteErrorToEventLog(e.Message + ": handlesendfreqlistaction()");
                                }
                                // Cleared even if the send threw.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendFlatnessCalCoefficient);

                                // The port 1 flat test port calibration is used to signal
                                // completion. Its LoadedCalCompleteEvent is set and RecallSucceed
                                // is reported true whether or not the send succeeded.
                                IFlatTestPortCalibration cal = parent.ISysCtrl.ChannelCollection[0].CurrentApplication.LinearFrequencySweep.PortPowerCollection[PortNumberEnum.Port1].FlatTestPort;

                                //InitializationPhase, stillInitialWith 2 ports is being passed at this point ISysCtrl.Channelcollectio[0].CurrentApplication is the cwmulti port
                                //so within calcontrol, we need to set the state to proper state at this point
                                ((FlatTestPortCalibration)cal).LoadedCalCompleteEvent.Set(); //ActionComplete flag now gets set from RFControl
                                ((FlatTestPortCalControl)parent.SysCtrl.Diagnostics.HardwareCal.FlatTestPortCalCtrl).RecallSucceed = true;
                            }
                        }
                        

                        //This is a group action for sending power setting, includes both ALCFlatness and LinearPower Cal, and iSource Configuration
                        if (parent.CommandPendingFlag == false)
                        {
                            // Linear power calibration group. It builds two source power lists and
                            // sends them for each device, but only for power sweeps.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendLinearCalCoefficient))
                            {
                                //Logic Group SetLinearCalCoefficients (P1&P2)

                                #region convert powerlist

                                POWER_LIST[] powerListArray = new POWER_LIST[2];
                                

                                MEAS_CONFIGURATION measConfig = new MEAS_CONFIGURATION ();
                                DATA_POINT_ATTRIBUTES attributes = new DATA_POINT_ATTRIBUTES();

                                // Filled by ActionHelper.GenerateNormalPowerList and then copied
                                // into the DSP power list structures.
                                List<float> powerList1 = new List<float>();
                                List<float> powerList2 = new List<float>();
                                try
                                {
                                    if( parent.DspChannel.Config is DspConfig)
                                    {
                                        bool[] ent = new bool[2];

                                        MTEnum.InternalSourceStatus _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                        MultipleSourceEquationData _multiEquation = new MultipleSourceEquationData();

                                        // The measurement configuration is fetched first because
                                        // its sweep type decides whether anything is sent. For any
                                        // SweepType other than 1, nothing else in this block runs.
                                        parent.handleSendMeasurementConfigurationAction(ref measConfig , ref ActionSelectTransmission);

                                        if(measConfig.SweepType == 1)
                                        {
                                            parent.handleSendDataPointAttributeAction(ref attributes, ref ActionSelectTransmission);

                                            // startStopMode is false when SinglePwr_Mode at the
                                            // current power-cal port is 0 and true otherwise. The
                                            // same flag and the same single-source power feed both
                                            // generated lists.
                                            bool startStopMode = (measConfig.SinglePwr_Mode[measConfig.CurrentPowerCalPowerSweepPortNumber] == 0 ? false : true);

                                            DspConfig config = (DspConfig)parent.DspChannel.Config;

                                            ent[0] = (measConfig.En_Linear_Cal[0] == 0 ? false : true);//loal = 1
                                            ent[1] = (measConfig.En_Linear_Cal[1] == 0 ? false : true);//hial = 0

                                            // Each array has PwrSweepPoints + 1 elements; for
                                            // example, 20 sweep points give 21 slots.
                                            // ConvertListToPWR_LIST writes one slot per generated
                                            // value, so a longer list would run past the end and
                                            // throw, which the catch below logs.
                                            powerListArray[0].PwrList = new float[attributes.PwrSweepPoints + 1];
                                            powerListArray[1].PwrList = new float[attributes.PwrSweepPoints + 1];

                                            // Source 1 uses Start_Src_Power[0] and
                                            // Stop_Src_Power[0]; source 2 below uses index 1. Both
                                            // take their single power from the current power-cal
                                            // port.
                                            ActionHelper.GenerateNormalPowerList((int)attributes.PwrSweepPoints, measConfig.Start_Src_Power[0],
                                                measConfig.Stop_Src_Power[0], startStopMode,
                                                measConfig.Single_Src_Power[measConfig.CurrentPowerCalPowerSweepPortNumber], ref powerList1);

                                            ActionHelper.GenerateNormalPowerList((int)attributes.PwrSweepPoints, measConfig.Start_Src_Power[1],
                                                measConfig.Stop_Src_Power[1], startStopMode,
                                                measConfig.Single_Src_Power[measConfig.CurrentPowerCalPowerSweepPortNumber], ref powerList2);

                                            ConvertListToPWR_LIST(powerList1, ref powerListArray[0]);
                                            ConvertListToPWR_LIST(powerList2, ref powerListArray[1]);

                                            // Same device order as the flatness stage: optical
                                            // bypass first when the external test set is on, then
                                            // PnaX. PowerList is passed the two-list array with a
                                            // count of 1.
                                            if (parent.SysCtrl.Configuration.IsExternalPortsTestSetOn)
                                            {
                                                if (measConfig.Application == 1)
                                                {
                                                    parent.getInternalSourceStatus(Device.OpticalBypass, ref _attenEnable);
                                                    _multiEquation =
                                                        parent.getMultipleSourceEquationData(Device.OpticalBypass);
                                                }
                                                else if (measConfig.Application == 0)
                                                {
                                                    _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                                }
                                                
                                                config.PowerList(Device.OpticalBypass, powerListArray, 1, measConfig,
                                                                 attributes, true, ent,
                                                                 parent.Diagnostics.TroubleShooting.TSFixedGainMode,
                                                                 parent.Diagnostics.TroubleShooting.TSDACValue,
                                                                 _attenEnable, _multiEquation,
                                                                 parent.SysCtrl.Configuration.IsExternalPortsTestSetOn);
                                            }
                                            if (measConfig.Application == 1)
                                            {
                                                parent.getInternalSourceStatus(Device.PnaX, ref _attenEnable);
                                                _multiEquation = parent.getMultipleSourceEquationData(Device.PnaX);

                                            }
                                            else if (measConfig.Application == 0)
                                            {
                                                _attenEnable = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                                            }

                                            config.PowerList(Device.PnaX, powerListArray, 1, measConfig, attributes, true, ent, parent.Diagnostics.TroubleShooting.TSFixedGainMode, parent.Diagnostics.TroubleShooting.TSDACValue,
                                                _attenEnable, _multiEquation, parent.SysCtrl.Configuration.IsExternalPortsTestSetOn);
                                        }
                                    } 
                                }
                                catch (Exception e)
                                {
                                    // Errors are logged under the power list handler's name. The
                                    // bit is still cleared and RecallSucceed is still reported
                                    // true.
                                    MtELWrapper.WriteErrorToEventLog("" + e.Message + ": handleSendPowerListAction()");
                                }

                                #endregion



                                parent.LocalAction.SetOff(ActionBitField.Flag.SendLinearCalCoefficient);

                                MtELWrapper.WriteInfoToEventLog("Send PowerList for ");

                                //InitializationPhase, stillInitialWith 2 ports is being passed at this point ISysCtrl.Channelcollectio[0].CurrentApplication is the cwmulti port
                                //so within calcontrol, we need to set the state to proper state at this point
                                LinearPowerCal cal = (LinearPowerCal)parent.ISysCtrl.ChannelCollection[0].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[PortNumberEnum.Port1].LinearPowerCal;
                                ((LinearPowerCalControl)parent.SysCtrl.Diagnostics.HardwareCal.LinearPowerCalCtrl).RecallSucceed = true;
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasTranslationConfig))
                            {
                                // Translation table configuration; this stage does not clear the
                                // bit.
                                parent.handleSendMeasTranslationTableConfigAction(ref ActionSelectTransmission);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendMeasConfig))
                            {
                                // Cleared after the handler, unlike SendFreqList, so the bit is
                                // off when the stage ends even if the handler turned it on.
                                parent.handleSendMeasConfigAction(ref ActionSelectTransmission);
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendMeasConfig);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendGenChannelConfig))
                            {
                                // This is the bit that setApplicationNumPoints turns on; this
                                // stage does not clear it.
                                parent.handleSendGenChannelConfigAction(ref ActionSelectTransmission);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendSegSweepConfig))
                            {
                                // Cleared before the handler runs.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendSegSweepConfig);
                                parent.handleSendSegSweepConfigAction(ref ActionSelectTransmission);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendPassThrougMode))
                            {
                                // The pass-through bit here and the trigger-sweep bit below are
                                // consumed without any command.
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendPassThrougMode);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendTriggerSweep))
                            {
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendTriggerSweep);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendIFGainRangingConfig))
                            {
                                parent.handleSendIFGainRangingConfig(ref ActionSelectTransmission);
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendTenMhzReference))
                            {
                                if (mobius2 != null)
                                {
                                    int refmode = 0;
                                    // Maps the 10 MHz reference connection to a byte mode:
                                    // Internal is 0, External is 1 and User is 2. Any other value
                                    // keeps 0. A false return from WriteRefTuning is logged, not
                                    // thrown.
                                    switch (parent.SysCtrl.TenMHzRefConnection)
                                    {
                                        case TenMHzReference.Internal: refmode = 0;
                                            break;
                                        case TenMHzReference.External: refmode = 1;
                                            break;
                                        case TenMHzReference.User: refmode = 2;
                                            break;
                                    }

                                    byte mode = System.Convert.ToByte(refmode);

                                    try
                                    {
                                        if (!mobius2.WriteRefTuning(mode))
                                        {
                                            MtELWrapper.WriteErrorToEventLog("Error in call to WriteRefTuning.");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        MtELWrapper.WriteErrorToEventLog("" + e.Message + "Execute() in the TransmissionReflectionVesuvius.cs file");
                                    }
                                }
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendTenMhzReference);
                                MtELWrapper.WriteInfoToEventLog("Send TenMhzReference.");
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendHundredMhzReference))
                            {
                                if (mobius2 != null)
                                {
                                    int refmode = 0;
                                    // Same mapping for the 100 MHz reference connection, also
                                    // written with WriteRefTuning.
                                    switch (parent.SysCtrl.HundredMHzRefConnection)
                                    {
                                        case HundredMHzReference.Internal: refmode = 0;
                                            break;
                                        case HundredMHzReference.External: refmode = 1;
                                            break;
                                        case HundredMHzReference.User: refmode = 2;
                                            break;
                                    }

                                    byte mode = System.Convert.ToByte(refmode);

                                    try
                                    {
                                        if (!mobius2.WriteRefTuning(mode))
                                        {
                                            MtELWrapper.WriteErrorToEventLog("Error in call to WriteRefTuning.");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        MtELWrapper.WriteErrorToEventLog("" + e.Message + "Execute() in the TransmissionReflectionVesuvius.cs file");
                                    }
                                }
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendHundredMhzReference);
                                MtELWrapper.WriteInfoToEventLog("Send HundredMhzReference.");
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SetGetFirstUseTimeStamp))
                            {
                                // The time stamp from SysCtrl.FirstUseTimeStampToSet is sent to
                                // the hardware. With mobius2 null the bit is cleared and logged
                                // with nothing sent.
                                if ((mobius2 != null) && (!mobius2.SetGetFirstUseTimeStamp(parent.SysCtrl.FirstUseTimeStampToSet)))
                                {
                                    MtELWrapper.WriteErrorToEventLog("Error in call to SetGetFirstUseTimeStamp.");
                                }
                                parent.LocalAction.SetOff(ActionBitField.Flag.SetGetFirstUseTimeStamp);
                                MtELWrapper.WriteInfoToEventLog("SetGetfirstUseTimeStamp.");
                            }
                        }

                        //QDATA
                        if (parent.CommandPendingFlag == false)
                        {
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.CollectQData))
                            {
                                // The Q-data calibration configuration is built by the parent and
                                // passed to the DSP configuration.
                                QDATA_CAL_CONFIG dspQDataCalConfig = parent.GetQdataCalConfig();

                                parent.DspChannel.Config.Collect_QData(dspQDataCalConfig);
                                parent.LocalAction.SetOff(ActionBitField.Flag.CollectQData);
                            }
                        }

                        // Not gated on CommandPendingFlag. ABORT_CAL_STATE is sent with the
                        // one-argument Stop; other stop functions use the two-argument Stop with
                        // 10.
                        if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStopFunction))
                        {
                            if (parent.StopFunction == STOP_FUNCTION.ABORT_CAL_STATE)  //DisableMeasurementState; abort cal state
                            {
                                // In this branch only DSPStopFunction is turned off. Bits still on
                                // are handed back to ActionFlag in the finally block.
                                parent.DspChannel.Execute.Stop(parent.StopFunction);
                                //Krakatoa We don't need to stop ThreeStatePhase, this is different for Krakatoa! thus ActionBitField.Flag.StopThreeStatePhase should have never been used and set.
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

                        if (parent.CommandPendingFlag == false)
                        {
                            //Group action for two DSP commands
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendExtAnalogOutConfig))
                            {
                                // Sends the external analog output configuration built by the
                                // parent.
                                parent.DspChannel.Config.ExtAnalogOutInputConfig(parent.GetExtAnalogOutConfig());
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendExtAnalogOutConfig);
                            }
                        }

                        //Need to set all the appropriote number of points before StartFunction or StartSweep 
                        //After this the only thing that will be sent ActionBitField.Flag.ActionComplete,
                        //which then will set the Actionsequencer flag and set the device state to Ready!

                        //group Configuration state CommandPendingFlag

                        if (((parent.CommandPendingFlag == false) &&
                             (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction) ||
                              parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep))) ||
                            (ActionSelectTransmission == true))
                        {
                            // Start block. It runs when a start bit is on and nothing is pending,
                            // or whenever a stage set ActionSelectTransmission. fromInitPhase
                            // records that ConfigureStartFunction ran in this pass, which
                            // suppresses the measurement start below.
                            bool fromInitPhase = false;
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                            {
                                //Hold Channel1 before Hold Channel 2! WHEN Select attenuator is ON!
                                if ((parent.StartFunction.Function == START_FUNCTION.ThreeStateCalibration) &&
                                    parent.LocalAction.AnyOn(ActionBitField.Flag.SendHoldSweep))
                                {
                                    // With a ThreeStateCalibration start function, a pending hold
                                    // is sent here, before the start function is configured, and
                                    // its bit is cleared.
                                    parent.DspChannel.Execute.Hold(parent.HoldFunction);
                                    parent.LocalAction.SetOff(ActionBitField.Flag.SendHoldSweep);
                                    MtELWrapper.WriteInfoToEventLog("Send Hold Sweep -- Channel.");
                                }

                                //StartFunction should have DataPointAttributes and other settings information thus order needs to be changed!
                                parent.ConfigureStartFunction(parent.StartFunction.Function,parent.StartFunction.HardwareCalType);
                                fromInitPhase = true;
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendStartFunction);
                                MtELWrapper.WriteInfoToEventLog("Send Start Function");
                            }
                            // Unhold is sent only when SendUnHoldSweep is on and not all of the
                            // SendStopStartSweep bits are on.
                            if ((parent.CommandPendingFlag == false) &&
                                parent.LocalAction.AnyOn(ActionBitField.Flag.SendUnHoldSweep) && !
                                                                                                parent.LocalAction.
                                                                                                    AllOn(
                                                                                                    ActionBitField.Flag.
                                                                                                        SendStopStartSweep))
                            {
                                parent.DspChannel.Execute.UnHold(parent.UnHoldFunction);
                                parent.LocalAction.SetOff(ActionBitField.Flag.SendUnHoldSweep);
                                MtELWrapper.WriteInfoToEventLog("SendUnHoldSweep -- Channel.");
                            }

                            if (parent.CommandPendingFlag == false)
                            {
                                if (parent.LocalAction.AnyOn(ActionBitField.Flag.SendStartSweep) || ActionSelectTransmission)
                                {
                                    // The measurement start is skipped during system
                                    // initialization and after ConfigureStartFunction, but
                                    // SendStartSweep is still cleared in both cases.
                                    // ActionSelectTransmission is reset only when a start is
                                    // actually sent.
                                    if (parent.ISysCtrl.InitializationPhase == false && !fromInitPhase)
                                    {
                                        ActionSelectTransmission = false;

                                        if ((ActionRepeatSweepFlag))
                                        {
                                            // The repeat command is chosen only by the mask test
                                            // at the top of the pass.
                                            parent.DspChannel.Execute.StartRepeatSweep(START_FUNCTION.START_MEASURE_STATE);
                                        }
                                        else
                                        {
                                            parent.DspChannel.Execute.Start(START_FUNCTION.START_MEASURE_STATE);
                                        }
                                        MtELWrapper.WriteInfoToEventLog("Channel StartSweep Sent");
                                    }
                                    parent.LocalAction.SetOff(ActionBitField.Flag.SendStartSweep);
                                }
                            }
                        }

                        if ((parent.CommandPendingFlag == false))
                        {
                            // Post-processing regeneration runs after the start block.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.RegeneratePCFromZero) )
                            {
                                // In immediate commit, regeneration runs without taking the
                                // post-processing lock. Otherwise it holds
                                // PostProcessingParam.SynchObject while the queue is drained.
                                if (parent.SysCtrl.StateController.InImmediateCommit)
                                {
                                    //As of Krakatoa we are still backing up CalSets momentarily so when Macro stored command is applied or
                                    //RegenrateWholeSweep happens it calls this methoddirectly, everythign is locked momentarily and we performregeneratepcFromzero to the end 
                                    this.PerformRegeneratePCFromZero();
                                }
                                else
                                {
                                    lock (parent.ChannelComponents.PostProcessingParam.SynchObject)
                                    {
                                        this.PerformRegeneratePCFromZero();
                                    }
                                }

                                // Reset only after the queue is drained, because
                                // PerformRegeneratePCFromZero reads it to choose between
                                // whole-sweep and partial execution.
                                parent.RegenerateWholeSweep = false;
                                parent.LocalAction.SetOff(ActionBitField.Flag.RegeneratePCFromZero);
                                MtELWrapper.WriteInfoToEventLog("RegeneratePCFromZero");
                            }
                        }

                        if (parent.CommandPendingFlag == false)
                        {
                            // ActionComplete is consumed last among the gated stages.
                            if (parent.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
                            {
                                parent.LocalAction.SetOff(ActionBitField.Flag.ActionComplete);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logged and rethrown to the caller. The finally block still hands back
                    // leftover bits and releases the busy state.
                    MtELWrapper.WriteErrorToEventLog("Error in Execute of Transmission.", e);
                    throw;
                }
                finally
                {
                    MtELWrapper.WriteInfoToEventLog("About to exit TRAction.");

                    // The averaging reset is handled in finally, so it happens even when a stage
                    // threw.
                    if (parent.LocalAction.AnyOn(ActionBitField.Flag.ResetAvgCount))
                    {
                        ((SParameterProcessing)parent.ChannelComponents.ApplicationConfiguration.Averaging).
                            SetNeedToResetAvgCount();
                        parent.LocalAction.SetOff(ActionBitField.Flag.ResetAvgCount);
                    }

                    // Every bit still on in LocalAction is drained and handed back to ActionFlag
                    // with SetMask, so bits skipped or left on are seen by the next pass.
                    parent.ActionFlag.SetMask(parent.LocalAction.GetAndClearField());
                    ((ActionBusyObject)parent.BusyObject).IsBusy = false;
                    // Busy is released before the DSP sweep start and the abort clearing below, so
                    // a waiter can wake before those two steps finish.
                    parent.BusyObject.Busy.Set();

                    // Called on every exit from the lock, including after an exception.
                    parent.DspChannel.StartSweep();
                    MtELWrapper.WriteInfoToEventLog("Exiting TRAction.");

                    // The channel is looked up by ChannelNumber in the system controller's
                    // collection; clearing its pending abort is the last step.
                    Channel chan = (Channel)parent.ISysCtrl.ChannelCollection[(int)parent.ChannelNumber];
                    chan.ClearAbortPending();

                }
            }
        }

        /// <summary>
        /// Before sending the step size to DSP.
        /// In Vesuvius to run self test we can send at most 51 points to the DSP.
        /// we have an option to switch between Krakatoa self test and Vesuvius self test. we also 
        /// have an option to go back and forth between ValleNor(Vesuvius or Krakatoa) but allowing 
        /// only for a non_MT_Revert state(the default state of AC_Hammer) to be changed. 
        /// </summary>
        private void handleSendSelfTestNumpoints()
        {
            // Builds hardware point attributes for a frequency sweep. CW mode is off, swept and
            // total frequency points both equal ApplicationNumPoints, swept and total power points
            // are a fixed 50, and SinglePwr_Mode is a two-byte array of zeros. The attributes go
            // directly to mobius2. Any exception, including one from a null interface, is logged
            // and swallowed.
            try
            {
                Mobius_USB_Interface.DATA_POINT_ATTRIBUTES attributes = new Mobius_USB_Interface.DATA_POINT_ATTRIBUTES();

                attributes.CW_Mode = 0;
                attributes.FreqSweepPoints = (uint)parent.ChannelComponents.PostProcessingParam.ApplicationNumPoints;
                attributes.FreqTotalPoints = (uint)parent.ChannelComponents.PostProcessingParam.ApplicationNumPoints;
                attributes.PwrSweepPoints = 50;
                attributes.PwrTotalPoints = 50;
                attributes.SinglePwr_Mode = new byte[2];

                mobius2.SendDataPointAttributeInformation(Mobius_USB_Interface.SweepType.Frequency, ref attributes);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Failed to send self test num points ", e);
            }
        }

        /// <summary>
        /// Builds a power slope list for every power-sweep port and sends them through
        /// DspConfig.PowerList for PnaX. i counts the ports and is passed as the list count, so
        /// three ports give a count of 3. The array holds four lists, so a fifth port throws
        /// IndexOutOfRangeException, which the outer catch logs and rethrows. Configuration errors
        /// are logged by the inner catch, and the method still clears SendPowerList.
        /// </summary>
        public void handleSendPowerSlopeListActionWorker(ref bool SendStart, ref PortPower temp)
        {
            int i = 0;
            try
            {
                POWER_LIST[] powerListArray = new POWER_LIST[4];

                MEAS_CONFIGURATION measConfig = new MEAS_CONFIGURATION ();
                DATA_POINT_ATTRIBUTES attributes = new DATA_POINT_ATTRIBUTES();

                foreach (PowerSweepPortPower pxPower in parent.ChannelComponents.PowerSweepPortPowerCollection)
                {
                    var currPowerSweepPortPower = pxPower;


                    // GetPowerSlopeList is called per port number in collection order, so list i
                    // belongs to the ith port.
                    powerListArray[i] = parent.GetPowerSlopeList(currPowerSweepPortPower.PortNum);


                    i++;
                }

                try
                {
                    if (parent.DspChannel.Config is DspConfig)
                    { 
                        MTEnum.InternalSourceStatus atten = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        MultipleSourceEquationData multipleSourceEq = new MultipleSourceEquationData();

                        // Same handler pair as the Execute stages; they may set SendStart, which
                        // the caller uses to force a sweep start.
                        parent.handleSendMeasurementConfigurationAction(ref measConfig, ref SendStart);
                        parent.handleSendDataPointAttributeAction(ref attributes, ref SendStart);
                        DspConfig config = (DspConfig)parent.DspChannel.Config;

                        bool[] en_LinearConfig = new bool[2];
                        // A non-zero En_Linear_Cal enables linear calibration for that index.
                        en_LinearConfig[0] = (measConfig.En_Linear_Cal[0] == 0 ? false : true);//loal = 1
                        en_LinearConfig[1] = (measConfig.En_Linear_Cal[1] == 0 ? false : true);//hial = 0

                        // Application 1 takes source status and equation from PnaX; 0 resets the
                        // status; any other value keeps the defaults created above.
                        if (measConfig.Application == 1)
                        {
                            parent.getInternalSourceStatus(Device.PnaX, ref atten);
                            multipleSourceEq = parent.getMultipleSourceEquationData(Device.PnaX);

                        }
                        else if (measConfig.Application == 0)
                        {
                            atten = MTEnum.InternalSourceStatus.SentInternalSourceStatus;
                        }

                        config.PowerList(Device.PnaX, powerListArray, i, measConfig, attributes, true, en_LinearConfig, parent.Diagnostics.TroubleShooting.TSFixedGainMode, parent.Diagnostics.TroubleShooting.TSDACValue,
                            atten, multipleSourceEq, parent.SysCtrl.Configuration.IsExternalPortsTestSetOn);
                    }
                    else if (parent.DspChannel.Config is Mobius_USB_Interface_Vesuvius.DspConfig)
                    {
                        // For the Vesuvius configuration type an exception is thrown. The inner
                        // catch logs it, so no list is sent and the method continues.
                        throw new Exception("No support for PowerList() in Vesuvius!!)");
                        
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("" + e.Message + ": handleSendPowerListAction()");
                }
                MtELWrapper.WriteInfoToEventLog("Send PowerList for ");

                parent.LocalAction.SetOff(ActionBitField.Flag.SendPowerList);
            }
            catch (Exception e)
            {
                // Only failures outside the inner send, such as building the lists, reach here;
                // they are logged and rethrown.
                MtELWrapper.WriteErrorToEventLog("Error in GetPowerList", e);
                throw;
            }
        }

        /// <summary>
        /// set the local flag of ApplicationConfiguration in chaannelcomponent for selected sweeptype(frequency or power) and
        /// then call ActionBitField.Flag.SendGenChannelConfig for notifying the dsp for the new number of points.
        /// </summary>
        public void setApplicationNumPoints()
        {
            // Turns on SendGenChannelConfig only if it is off. With a single flag, AllOn and AnyOn
            // agree, so calling twice leaves one bit set and has no further effect.
            if (!parent.LocalAction.AllOn(ActionBitField.Flag.SendGenChannelConfig))
            {
                parent.LocalAction.SetOn(ActionBitField.Flag.SendGenChannelConfig);
            }
        }

        /// <summary>
        /// IF normalization path for UpdateFreqList. It generates the normalization frequency list,
        /// then asks the parent to set application and display point counts, in that order. Any
        /// exception is logged and swallowed, and Execute clears UpdateFreqList afterwards either
        /// way.
        /// </summary>
        private void handleUpdateFreqListActionForIFNormalization()
        {
            try
            {
                MtELWrapper.WriteInfoToEventLog("UpdateFreqList called, Datapoint is " + parent.DisplayDatapoints.ToString());
                parent.GenerateIFNormalizationFreqList();
                parent.setApplicationNumPoints();
                parent.setDisplayNumPoints();

                parent.LocalAction.SetOff(ActionBitField.Flag.UpdateFreqList);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Some problem occur when trying to update freqlist.", e);
            }
        }

        /// <summary>
        /// Determines whether [can set repeat sweep] [the specified mask].
        /// </summary>
        /// <param name="mask">The mask.</param>
        /// <returns>
        /// 	<c>true</c> if [can set repeat sweep] [the specified mask]; otherwise, <c>false</c>.
        /// </returns>
        private bool CanSetRepeatSweep(ulong mask)
        {
            bool can_Rep_Sweep = false;

            // Returns true for exactly four whole-mask values and false for every other value,
            // including 0. Bits are not tested one by one, so a mask with any extra or missing bit
            // gives false.
            switch (mask)
            {
                case 0x4000060UL:
                case 0x40000E0UL:
                case 0x140000E0UL:
                case 0x1000000040000E0UL:
                    can_Rep_Sweep = true;
                    break;
                default:
                    can_Rep_Sweep = false;
                    break;
            }

            return can_Rep_Sweep;

        }

        /// <summary>
        /// Copies the float list into pwrList.PwrList element by element, starting at index 0. A
        /// null or empty list leaves the target untouched. PwrList must already hold at least Count
        /// elements; otherwise indexing throws IndexOutOfRangeException. Elements past Count keep
        /// their previous values, such as the zeros of a freshly allocated array.
        /// </summary>
        private void ConvertListToPWR_LIST(List<float> powerList, ref POWER_LIST pwrList)
        {
            if (powerList != null && powerList.Count > 0)
            {
                int i = 0;
                float f;
                foreach (float ele in powerList)
                {
                    f = (float)ele;
                    pwrList.PwrList[i++] = f;
                }
            }
        }

        /// <summary>
        /// Marks time-domain processing to run during regeneration, and only when the
        /// TimeDomain_002 option is available. For a start-trace block whose parent trace has time
        /// domain applied and PerformTD false, it sets PerformTD and returns at once. For an
        /// applied TimeDomain block whose PerformTD is false, it sets PerformTD. Other blocks are
        /// left unchanged.
        /// </summary>
        private void SetPerformTDIfNeedTo(AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl postProcessingBlock)
        {
            if (parent.SysCtrl.Configuration.OptionsAvailable.TimeDomain_002)
            {
                if (postProcessingBlock is StartTracePostProcessingBlock)
                {
                    IIParentTrace pt = ((StartTracePostProcessingBlock)postProcessingBlock).ParentTrace;
                    if (pt.TimeDomain.IsApply)
                    {
                        TimeDomain ptd = (TimeDomain)pt.TimeDomain;
                        if (ptd.PerformTD == false)
                        {
                            ptd.PerformTD = true;
                            return;
                        }
                    }
                }

                if (postProcessingBlock is TimeDomain)
                {
                    TimeDomain ptd = (TimeDomain)postProcessingBlock;
                    if (ptd.IsApply && ptd.PerformTD == false)
                    {
                        ptd.PerformTD = true;
                    }
                }
            }
        }

        /// <summary>
        /// Drains the parent's processing queue and re-runs each post-processing block. A block
        /// runs over the whole sweep, 0 to Datapoints - 1, when the point count fell below its
        /// LastProcessedIndex, the channel's hold function is Custom, or RegenerateWholeSweep is
        /// set. Otherwise a group-delay trace only requests a restart sweep, and outside recall
        /// state the block re-runs up to LastProcessedIndex. Example: with Datapoints 201 and
        /// LastProcessedIndex 300 it runs 0 to 200; with LastProcessedIndex 100 it runs 0 to 100.
        /// </summary>
        private void PerformRegeneratePCFromZero()
        {
            while (parent.ProcessingQueue.Count > 0)
            {
                IIPostProcessingControl postProcessingBlock = parent.ProcessingQueue.Dequeue();
                // Cleared on dequeue so that later processing can queue the block again.
                postProcessingBlock.IsAddToProcessingQueue = false;

                if (parent.WaitForRegeneratePC == true)
                {
                    // Cleared once any block is dequeued; an empty queue leaves the flag as it
                    // was.
                    parent.WaitForRegeneratePC = false;
                }
                if (parent.Datapoints < postProcessingBlock.LastProcessedIndex || parent.ISysCtrl.HoldSetup[parent.ChannelNumber].Function == HoldFunctionEnum.Custom || parent.RegenerateWholeSweep)
                {
                    //for trace with td and also td node itself, the TD coefficient computation is postponed to Regeneration PC from zero
                    SetPerformTDIfNeedTo(postProcessingBlock);
                    // Time-domain marking must come before Execute so the time-domain coefficients
                    // are computed in this full run.
                    postProcessingBlock.Execute(0, parent.Datapoints - 1);
                    if (parent.AnyTraceInGroupDelay())
                    {
                        // Requested once per block whenever any trace is in group delay, so
                        // several queued blocks give several restart requests.
                        parent.SendRestartSweepAction(true);
                    }
                }
                else
                {
                    if (parent.AnyTraceInGroupDelay())
                    {
                        parent.SendRestartSweepAction(true);
                    }
                    else
                    {
                        // In recall state the partial re-run is skipped and the block is simply
                        // removed from the queue.
                        if (!parent.SysCtrl.InRecallState)
                        {
                            postProcessingBlock.Execute(0, postProcessingBlock.LastProcessedIndex);
                        }
                    }
                }
            }
        }
        #endregion Execute()
    }
}
