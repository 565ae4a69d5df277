/*
 * Carries the system-wide, non-application actions and runs them. Every constructor picks a
 * hardware-specific SystemActionClass from SysCtrl.ValleNor, and Execute hands the power-up self
 * test, the initialization phase and the regular action phase to it. Callers set bits in
 * ActionFlag and call Enqueue, which puts the object on the CHAN_17 DSP command queue and raises
 * CommandPendingFlag. Execute then moves the bits into localAction, runs one phase, and gives any
 * bits still on back to ActionFlag. ConfigureStartFunction decides which calibration, self-test,
 * troubleshoot or measure start reaches the DSP. The Get...Config methods build the DSP structures
 * that the phases send, and the IF cal status events from the hardware layers are re-raised to
 * this object's listeners.
 */
#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using RalleRa;
using AC_MiddleTier.Impl.ActionClass.Vesuvius;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_IntCommonInterfaces;
using AC_MiddleTier.Impl.ActionClass.KittyHawk;
using AC_MiddleTier.Impl.ActionClass.ONEPort;
using AC_MiddleTier.Impl.Sweep;
using Mobius_USB_Interface;
using static Mobius_USB_Interface.PowerCalibration;
using Mobius_USB_Interface_Krakatoa;
using static AC_MiddleTierPublic.MTEnum;
#endregion
#region File Header
/// <summary>
/// This class acts an information carrier on what required to perform 
/// different type of cal/action states. They must be dispatch thru action queue.
/// Can be dispatch thru single process or multiple thread. Since currently only 
/// single main thread, no syncronization is done here.
/// </summary>
#endregion

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// This class acts an information carrier on what required to perform 
    /// different type of cal/action states system object
    /// </summary>
    [Serializable]
    internal class SystemAction : MTObjectsWithSystemControl, IIActionClass, ISerializable
    {
        /// <summary>
        /// The stop code sent with the next stop. Execute and AbortIFCal put it back to
        /// DEFAULT_STOP after every stop they send, so a non-default value applies to one stop
        /// only.
        /// </summary>
        private RalleRa.DspConst.STOP_FUNCTION stopFunction = RalleRa.DspConst.STOP_FUNCTION.DEFAULT_STOP;
        private bool inputPendingFlag = false;
        /// <summary>
        /// Raised by Enqueue and cleared by Execute before any work, so each Enqueue allows one run
        /// of the phase logic. A run with this flag false only moves bits and toggles the busy
        /// signal.
        /// </summary>
        private bool commandPendingFlag = false;
        /// <summary>
        /// Starts true, so every pending Execute runs the power-up self test until internal code
        /// sets InPwrUpSelfTest to false.
        /// </summary>
        private bool inPwrUpSelfTest = true;
        /// <summary>
        /// Backing delegates for the events below. SettingChanges, SetBeginCalState and
        /// SetEndCalState raise them after a null check, so raising with no subscribers does
        /// nothing.
        /// </summary>
        private EventHandler onSettingChanges;
        private EventHandler onBeginCalState;
        private EventHandler onEndCalState;
        /// <summary>
        /// Re-raised from the DSP executor's IF cal status event, which is wired up by the IF
        /// filter cal start in ConfigureStartFunction.
        /// </summary>
        private EventHandler<OneParamEventArg<MTEnum.CalStatus>> ifCalStatusEvent;
        /// <summary>
        /// Re-raised from the KittyHawk worker's status event, which is hooked by the
        /// user-triggered IF cal start; it carries a status and an integer second argument.
        /// </summary>
        private EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> kittyIFCalStatusEvent;
        /// <summary>
        /// Backing field for ActionFlag, the bits other code sets to request work. Execute empties
        /// it at the start of a run and refills it with whatever localAction still holds at the
        /// end.
        /// </summary>
        private ActionBitField actionBitField;

        /// <summary>
        /// Holds the requested start function and its target channel and port.
        /// GetFlatPowerCalConfig and GetLinearPowerCalConfig read ChannelEnum and Port from it, and
        /// Execute compares its Function with the auto IF cal start.
        /// </summary>
        private HwCalStartFunction startFunction;
        private RalleRa.DspConst.HOLD_FUNCTION holdFunction;
        private RalleRa.DspConst.UNHOLD_FUNCTION unHoldFunction;
        /// <summary>
        /// Obtained from the HAM factory's data filter in every constructor and passed to the
        /// hardware-specific worker when it is created.
        /// </summary>
        private IMobius mobius2;
        /// <summary>
        /// The hardware-specific worker chosen from SysCtrl.ValleNor. Execute,
        /// ConfigureStartFunction and ClearDataBuffers all delegate to it.
        /// </summary>
        private IISystemActionClass sysAction;

        /// <summary>
        /// The sensor managers, the power meter and the power calibration objects below are stored
        /// references; this class only sets and returns them through their properties.
        /// </summary>
        private USBPowerSensorManager m_sensorManager;        
        private GPIBPowerSensorManager m_gpibSensorManager;
        private IPowerMeterControl m_powerMeter;

        private IPowerCalibration m_powerCalPowerSweep;
        private IPowerCalibration m_powerCalFrequencySweep;
        private KittyPowerCal m_powerCalKitty;
        public IPowerCalibration m_alcCal;
        public IPowerCalibration m_loCal;

        /// <summary>
        /// Created in each public constructor. Execute marks it busy and resets its Busy signal
        /// while running, then clears the flag and sets the signal in its finally block.
        /// </summary>
        private IIActionBusyObject busyObject;
        /// <summary>
        /// Cached DSP channel collection and its CHAN_16 channel. The constructors and the
        /// DspChannel and DspChannels getters always fill both fields together.
        /// </summary>
        private AC_IntCommonInterfaces.IDspChannelCollection dspChannels;
        private AC_IntCommonInterfaces.IDspChannel dspChannel;

        public IPowerCalibration AlcCal
        {
            get { return m_alcCal; }
        }

        public IPowerCalibration LoCal
        {
            get { return m_loCal; }
        }
        
        public IPowerCalibration PowerCalPowerSweep
        {
            get
            {
                return m_powerCalPowerSweep;
            }
            set
            {
                m_powerCalPowerSweep = value;
            }
        }

        public IPowerCalibration PowerCalFrequencySweep
        {
            get
            {
                return m_powerCalFrequencySweep;
            }
            set
            {
                m_powerCalFrequencySweep = value;
            }
        }

        public KittyPowerCal PowerCalKitty
        {
            get
            {
                return m_powerCalKitty;
            }
            set
            {
                m_powerCalKitty = value;
            }
        }

        public USBPowerSensorManager SensorManager
        {
            get
            {
                return m_sensorManager;
            }
            set
            {
                m_sensorManager = value;
            }
        }

        public GPIBPowerSensorManager GpibSensorManager
        {
            get
            {
                return m_gpibSensorManager;
            }
            set
            {
                m_gpibSensorManager = value;
            }
        }

        
        public IPowerMeterControl PowerMeter
        {
            get
            {
                return m_powerMeter;
            }
            set
            {
                m_powerMeter = value;
            }
        }

        /// <summary>
        /// Picks the phase once the power-up self test is over: false runs
        /// PerformActionInitializationPhase, true runs the abort checks and then PerformAction.
        /// Only internal code can set it, through SendInit.
        /// </summary>
        private bool sendInit = false;

        /// <summary>
        /// Exposes the base class's system control and configuration under the public interfaces.
        /// </summary>
        public AC_MiddleTierPublic.ISystemControl ISysCtrl
        {
            get
            {
                return this.SysCtrl;
            }
        }

        public AC_MiddleTierPublic.ISystemConfiguration ISysConfig
        {
            get
            {
                return this.SysConfig;
            }
        }

        /// <summary>
        /// Fetched through SysCtrl on every read and never cached. ConfigureStartFunction and
        /// AbortIFCal reach every calibration object through it.
        /// </summary>
        public AC_MiddleTierPublic.IDiagnostics Diagnostics
        {
            get
            {
                return SysCtrl.Diagnostics;
            }
        }

        /// <summary>
        /// Get the system DSP channel.
        /// </summary>
        public AC_IntCommonInterfaces.IDspChannel DspChannel
        {
            get
            {
                // Rebuilds the cache only when the channel is null. Both fields are refreshed
                // together, so DspChannel and DspChannels stay consistent.
                if (this.dspChannel == null)
                {
                    this.dspChannels = SysCtrl.HamClass.DspChannelCollection;
                    this.dspChannel = this.dspChannels.GetChannel((int)MTEnum.ChannelEnum.CHAN_16);
                }
                return this.dspChannel;
            }
        }

        /// <summary>
        /// Get the DSP channel collection.
        /// </summary>
        public AC_IntCommonInterfaces.IDspChannelCollection DspChannels
        {
            get
            {
                // Does the same rebuild as DspChannel, but checks the collection for null instead
                // of the channel.
                if (this.dspChannels == null)
                {
                    this.dspChannels = SysCtrl.HamClass.DspChannelCollection;
                    this.dspChannel = this.dspChannels.GetChannel((int)MTEnum.ChannelEnum.CHAN_16);
                }
                return this.dspChannels;
            }
        }

        public bool SendInit
        {
            get
            {
                return sendInit;
            }
            internal set
            {
                sendInit = value;
            }
        }

        /// <summary>
        /// Get and Set the local action mask.
        /// </summary>
        public ActionBitField LocalAction
        {
            // The working copy of the action bits during Execute. It is passed by ref to the
            // worker, so the worker can set and clear bits; the bits left on are handed back to
            // ActionFlag.
            get
            {
                return localAction;
            }
            internal set
            {
                localAction = value;
            }
        }

        /// <summary>
        /// Get and Set whether the power up self test is running.
        /// </summary>
        public bool InPwrUpSelfTest
        {
            get
            {
                // Read by Execute to choose the power-up self test phase; the setter is internal.
                return inPwrUpSelfTest;
            }
            internal set
            {
                inPwrUpSelfTest = value;
            }
        }

        /// <summary>
        /// True when the current flatness or linear power cal may not be aborted.
        /// </summary>
        public bool AbortNotAllowed
        {
            get
            {
                // True when either of two objects refuses an abort: the flat test port cal on the
                // current port of the active channel's frequency sweep, or the linear power cal on
                // the current port of its power sweep. Both casts go to concrete Impl classes, so
                // those objects must be of those types.
                if (((AC_MiddleTier.Impl.FlatTestPortCalibration)((AC_MiddleTierPublic.IApplication)SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection).LinearFrequencySweep.PortPowerCollection.CurrentPort.FlatTestPort).AbortNotAllowed
                    || ((AC_MiddleTier.Impl.LinearPowerCal)SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal).AbortNotAllowed)
                {
                    return true;
                }
                return false;
            }
        }

        public event EventHandler OnSettingChanges
        {
            // Synchronized accessors lock on this instance, so adding and removing handlers from
            // different threads cannot lose a handler. The other four events use the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onSettingChanges += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onSettingChanges -= value; }
        }

        public event EventHandler OnBeginCalState
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onBeginCalState += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onBeginCalState -= value; }
        }

        public event EventHandler OnEndCalState
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onEndCalState += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onEndCalState -= value; }
        }

        public event EventHandler<OneParamEventArg<MTEnum.CalStatus>> IFCalStatusEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ifCalStatusEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ifCalStatusEvent -= value; }
        }

        public event EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>> KittyIFCalStatusEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { kittyIFCalStatusEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { kittyIFCalStatusEvent -= value; }
        }

        /// <summary>
        /// Local action mask.
        /// </summary>
        protected ActionBitField localAction;
        /// <summary>
        /// Create instance of System action object
        /// </summary>
        /// <param name="AppObjects"> Application acess point.</param>
        public SystemAction(IIApplicationAccessPoint AppObjects, AC_MiddleTierPublic.ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            // Both public constructors do the same setup: they clear the action and local bits,
            // create a fresh StartFunction and busy object, cache the CHAN_16 DSP channel, and
            // then choose the worker.
            this.ActionFlag = new ActionBitField(ActionBitField.Flag.Clear);
            this.StartFunction = new HwCalStartFunction();
            this.localAction = new ActionBitField(ActionBitField.Flag.Clear);
            this.busyObject = new ActionBusyObject();
            this.dspChannels = SysCtrl.HamClass.DspChannelCollection;
            this.dspChannel = this.dspChannels.GetChannel((int)MTEnum.ChannelEnum.CHAN_16);
            
            
            // The data filter has to be fetched first, because each SystemActionClass receives it
            // in its constructor.
            mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
            // Vesuvius and Krakatoa share one worker class, and KittyHawk and OnePort each have
            // their own. Any other ValleNor value leaves sysAction unassigned.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius ||
                SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.Vesuvius.SystemActionClass(this,this.mobius2);
                
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass(this, this.mobius2);
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.OnePort)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.ONEPort.SystemActionClass(this, this.mobius2);
            }

            
        }
        /// <summary>
        /// Create instance of System action object
        /// </summary>
        /// <param name="sysCtrl"> System control.</param>
        public SystemAction(AC_MiddleTierPublic.ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            // The same setup as the constructor that takes IIApplicationAccessPoint; keep the two
            // bodies in step when changing either of them.
            this.ActionFlag = new ActionBitField(ActionBitField.Flag.Clear);
            this.StartFunction = new HwCalStartFunction();
            this.localAction = new ActionBitField(ActionBitField.Flag.Clear);
            this.busyObject = new ActionBusyObject();
            this.dspChannels = SysCtrl.HamClass.DspChannelCollection;
            this.dspChannel = this.dspChannels.GetChannel((int)MTEnum.ChannelEnum.CHAN_16);
            
            mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius ||
                SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.Vesuvius.SystemActionClass(this, this.mobius2);
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass(this, this.mobius2);
            }
            else if (SysCtrl.ValleNor == MTEnum.ValleNor.OnePort)
            {
                sysAction = new AC_MiddleTier.Impl.ActionClass.ONEPort.SystemActionClass(this, this.mobius2);
            }
            
        }

        /// <summary>
        /// Get and Set StartFunction.
        /// </summary>
        public HwCalStartFunction StartFunction
        {
            get
            {
                // Read by GetFlatPowerCalConfig and GetLinearPowerCalConfig to find the target
                // channel and port, so it must be set before either is called.
                return this.startFunction;
            }
            set
            {
                startFunction = value;
            }
        }
        /// <summary>
        /// Get the StopFunction for this engine.
        /// </summary>
        public RalleRa.DspConst.STOP_FUNCTION StopFunction
        {
            get
            {
                return stopFunction;
            }
            set
            {
                stopFunction = value;
            }
        }
        /// <summary>
        /// Get and Set the holdfunction.
        /// </summary>
        public RalleRa.DspConst.HOLD_FUNCTION HoldFunction
        {
            get
            {
                // The hold and unhold codes are stored and serialized here; the serialized values
                // are restored by the private constructor.
                return holdFunction;
            }
            set
            {
                holdFunction = value;
            }
        }
        /// <summary>
        /// Get and Set the unholdfunction
        /// </summary>
        public RalleRa.DspConst.UNHOLD_FUNCTION UnHoldFunction
        {
            get
            {
                return unHoldFunction;
            }
            set
            {
                unHoldFunction = value;
            }
        }
        /// <summary>
        /// Handle the aborting any state.  It will return the action bit mask
        /// it is currently performing.
        /// </summary>
        /// <param name="dspChannel"> Working IDspChannel object.</param>
        /// <returns> The action being performed.</returns>
        private ActionBitField AbortIFCal(AC_IntCommonInterfaces.IDspChannel dspChannel)
        {
            // Aborts the IF cal object first. It then takes whatever ActionFlag holds now, through
            // GetAndClearField, into a new bit field.
            this.Diagnostics.HardwareCal.IFCal.AbortCal();
            
            ActionBitField returnVal = new ActionBitField(this.ActionFlag.GetAndClearField());
            
            // If a stop was requested, the stop is sent on the given channel with the current
            // StopFunction. The bit is then cleared so the caller does not send it again, and
            // StopFunction returns to DEFAULT_STOP.
            if (returnVal.AnyOn(ActionBitField.Flag.SendStopFunction))
            {
                dspChannel.Execute.Stop(this.StopFunction);
                returnVal.SetOff(ActionBitField.Flag.SendStopFunction);
                this.StopFunction = RalleRa.DspConst.STOP_FUNCTION.DEFAULT_STOP;
            }
            // The returned bits are merged into localAction by Execute, through SetMask.
            return returnVal;
        }

        /// <summary>
        /// Handle the execution of the action
        /// </summary>
        public void Execute()
        {
            
            MtELWrapper.WriteInfoToEventLog("Entering SystemAction.");
            // ActionComplete is set on localAction first. Then the pending bits are taken out of
            // ActionFlag and applied to localAction with SetMask.
            localAction.SetOn(ActionBitField.Flag.ActionComplete);
            LocalAction.SetMask(this.ActionFlag.GetAndClearField());
            // The try/finally makes sure that, even if the worker throws, the busy flag is
            // cleared, the Busy signal is set and the remaining bits go back to ActionFlag.
            try
            {
                ((ActionBusyObject)this.BusyObject).IsBusy = true;
                // Anything waiting on Busy waits from here until the finally block sets it again.
                this.BusyObject.Busy.Reset();

                // Without a pending command, a run does nothing but the bit transfer and the busy
                // signalling.
                if (CommandPendingFlag)
                {
                    // Cleared before the work starts, so an Enqueue made during the run asks for
                    // another run.
                    this.CommandPendingFlag = false;                    

                    // The phases are tried in this order: the power-up self test while
                    // InPwrUpSelfTest is true, then the regular action once SendInit is true,
                    // otherwise the initialization phase.
                    if (this.InPwrUpSelfTest)
                    {
                        this.sysAction.PerformPowerUpSelfTest(ref this.localAction);
                    }
                    else if (this.sendInit)
                    {
                        //Check for Hardware cal state & check for autoiFcal state to perform abort
                        //If the autoifcal state is transition, abort should be sent after the autoiFcal state is done
                        if (ISysCtrl.SystemState == MTEnum.SystemStateEnum.HwCalInProgress)
                        {
                            
                            // This special handling applies only to an automatic IF cal during a
                            // hardware cal. Every other case goes straight to PerformAction.
                            if (((AC_MiddleTier.Impl.IFCal)this.Diagnostics.HardwareCal.IFCal).CalType == MTEnum.IFCalType.AutoCalType)
                        {
                            // Case one: an abort stop has been requested. It is sent on CHAN_16 at
                            // once, and both the bit and StopFunction are reset so that
                            // PerformAction does not repeat it.
                            if ((this.StopFunction == RalleRa.DspConst.STOP_FUNCTION.ABORT_CAL_STATE) && localAction.AnyOn(ActionBitField.Flag.SendStopFunction))
                            {

                                this.DspChannel.Execute.Stop(this.StopFunction);
                                localAction.SetOff(ActionBitField.Flag.SendStopFunction);
                                this.StopFunction = RalleRa.DspConst.STOP_FUNCTION.DEFAULT_STOP;
                                MtELWrapper.WriteInfoToEventLog("Send System StopFunction,Auto IF cal aborted ****.");
                                
                            }
                            
                            else if (this.StartFunction.Function == RalleRa.DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE && localAction.AnyOn(ActionBitField.Flag.SendStartFunction))
                            {
                                // Case two: the pending start is the auto IF cal start itself. It
                                // is only logged here, and SendStartFunction stays on for
                                // PerformAction to handle.
                                MtELWrapper.WriteInfoToEventLog("inside system start auto if cal function.");
                            }                            
                               

                            else
                            {
                                // Case three: anything else during an auto IF cal aborts it
                                // through AbortIFCal, and the bits AbortIFCal returns are merged
                                // into localAction.
                                ActionBitField abortIFAction = this.AbortIFCal(this.dspChannel);
                                localAction.SetMask(abortIFAction.Mask);
                                MtELWrapper.WriteInfoToEventLog("Inside system final else- abort autoIF.");
                            }
                        }
                        }
                        // Runs after the abort handling, so the worker sees the updated bits and
                        // StopFunction.
                        this.sysAction.PerformAction(ref this.localAction);
                        
                    }
                    else
                    {
                        // Runs while SendInit is still false; SendInit can only be set to true by
                        // internal code.
                        this.sysAction.PerformActionInitializationPhase(ref this.localAction);
                    }
                }
            }
            finally
            {
                // Hands the bits the worker left on back to ActionFlag for the next run and
                // empties localAction.
                this.ActionFlag.SetMask(localAction.GetAndClearField());
                ((ActionBusyObject)this.BusyObject).IsBusy = false;
                this.BusyObject.Busy.Set();
                MtELWrapper.WriteInfoToEventLog("Exiting SystemAction.");
            }
        }


        /// <summary>
        /// Handle UpdateRcvrFreqListAction
        /// </summary>
        private void handleUpdateRcvrFreqListAction()
        {
            // Only Vesuvius and Krakatoa drop the UpdateRcvrFreqList bit; on other hardware the
            // bit stays on in localAction.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius ||
                SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
            {
                localAction.SetOff(ActionBitField.Flag.UpdateRcvrFreqList);  
            }
        }

        /// Get the Internal Source Status
        private void getInternalSourceStatus(ref MTEnum.InternalSourceStatus internalSourceStatus)
        {
            // Reads the auto and active flags of both internal sources on CHAN_1 only and folds
            // them into one combined status, which is returned only through the ref parameter.
            bool isIntsrc1Auto = false;
            bool isIntsrc2Auto = false;
            bool isIntsrc1Active = false;
            bool isIntsrc2Active = false;

            isIntsrc1Auto = this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHAN_1].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC_1].IsAuto;
            isIntsrc2Auto = this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHAN_1].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC_2].IsAuto;
            isIntsrc1Active = this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHAN_1].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC_1].IsActive;
            isIntsrc2Active = this.SysCtrl.ChannelCollection[MTEnum.ChannelEnum.CHAN_1].InternalSrcControl[MTEnum.IntSrcEnum.INT_SRC_2].IsActive;

            // When both sources are auto, neither active flag matters.
            if ((isIntsrc1Auto == true) && (isIntsrc2Auto == true))
            {
                internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Auto;
            }
            else if ((isIntsrc1Auto == true) && (isIntsrc2Auto == false))
            {
                // With only source 1 auto, source 2's active flag decides; for example, source 2
                // active gives Source1Auto_Source2Active.
                if (isIntsrc2Active == true)
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Active;
                }
                else
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive;
                }

            }
            else if ((isIntsrc1Auto == false) && (isIntsrc2Auto == true))
            {
                // The mirror of the case above, with the two sources swapped.
                if (isIntsrc1Active == true)
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2_Auto;
                }
                else
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1InActive_Source2Auto;
                }

            }

            else if ((isIntsrc1Auto == false) && (isIntsrc2Auto == false))
            {
                // With neither source auto, the two active flags pick one of four statuses; for
                // example, source 1 active and source 2 inactive gives
                // Source1Active_Source2Inactive.
                if ((isIntsrc1Active == true) && (isIntsrc2Active == true))
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Active;
                }
                else if ((isIntsrc1Active == true) && (isIntsrc2Active == false))
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Active_Source2Inactive;
                }
                else if ((isIntsrc1Active == false) && (isIntsrc2Active == true))
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Active;
                }
                else
                {
                    internalSourceStatus = MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive;
                }
            }
        }

        /// <summary>
        /// Get the Source1 and Source2 Multiplier
        /// </summary>
        private MultipleSourceEquationData getMultipleSourceEquationData()
        {
            // If the active application has no multiple-source control, this new, default-filled
            // object is returned rather than null.
            MultipleSourceEquationData multipleSourceEquationData = new MultipleSourceEquationData();

            IMultipleSourceControl multipleSrc = (SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.MultipleSource);
            if (multipleSrc != null)
            {
                // Every value comes from the first multiple-source entry, and the receiver values
                // come from the RECEIVER equation under SRC_1. Multipliers are narrowed to float;
                // divisors and offsets are assigned as they are.
                multipleSourceEquationData.fSrc1Multiplier = (float)multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_1].Multiplier;

                multipleSourceEquationData.fSrc2Multiplier = (float)multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_2].Multiplier;

                multipleSourceEquationData.fReceiverMultiplier = (float)multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Multiplier;

                multipleSourceEquationData.fSrc1Divisor = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_1].Divisor;

                multipleSourceEquationData.fSrc2Divisor = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_2].Divisor;

                multipleSourceEquationData.fReceiverDivisor = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Divisor;

                multipleSourceEquationData.fSrc1Offset = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_1].Offset;

                multipleSourceEquationData.fSrc2Offset = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_2].Offset;

                multipleSourceEquationData.fReceiverOffset = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].Offset;



                // Each CW flag becomes either its own MultiSourceMask bit or 0, so the three
                // values can be combined into one mask with bitwise OR.
                multipleSourceEquationData.src1CWFlag = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_1].CwFlag == true ? (ushort)MultiSourceMask.MS_MASK_SRC1_CW_FLAG : (ushort)0;
                multipleSourceEquationData.src2CWFlag = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.SOURCE][MTEnum.SrcEnum.SRC_2].CwFlag == true ? (ushort)MultiSourceMask.MS_MASK_SRC2_CW_FLAG : (ushort)0;

                multipleSourceEquationData.ReceiverCWFlag = multipleSrc[0].MSEquations[MTEnum.MSEqnSrc.RECEIVER][MTEnum.SrcEnum.SRC_1].CwFlag == true ? (ushort)MultiSourceMask.MS_MASK_RECEIVER_CW_FLAG : (ushort)0;


            }
            return multipleSourceEquationData;
        }

        private int GetSegmentForFrequency(List<IFrequencySweepSegment> segments, double dFrequency)
        {
            // -1 means no segment. It is returned for a null or empty list and when no segment's
            // range contains the frequency.
            int iSegment = -1;

            if (segments != null && segments.Count > 0)
            {
                foreach (IFrequencySweepSegment si in segments)
                {
                    // Both ends of a range count, and the first matching segment wins, so a
                    // frequency on a shared edge maps to the earlier segment in the list.
                    if (dFrequency >= si.StartFreq && dFrequency <= si.StopFreq)
                    {
                        // SegmentNum starts at 1. For example, segment 3 spanning 1 to 2 GHz gives
                        // index 2 for a frequency of 1.5 GHz.
                        iSegment = ((int)si.SegmentNum) - 1;
                        return iSegment;
                    }
                }
            }

            return iSegment;
        }

        public void ConfigureStartFunction(RalleRa.DspConst.START_FUNCTION function, AC_MiddleTierPublic.MTEnum.HardwareCalEnum hwdWareCalType)
        {
            // The system state is read once on entry and used for every decision below.
            MTEnum.SystemStateEnum systemState = SysCtrl.SystemState;
            // There are two branches. With a hardware cal in progress, the start is sent according
            // to its type; otherwise only a troubleshoot start or a measure start can be sent.
            if (this.Diagnostics.HardwareCal.CalInProgress == true)
            {
                // A running power-up self test or troubleshooting session is never disturbed by a
                // cal start; the method returns without sending anything.
                if (systemState == MTEnum.SystemStateEnum.PowerUpSelfTestInProgress || systemState == MTEnum.SystemStateEnum.TroubleShootingInProgress)
                    return;

                // If the state fails the ActionHelper check, nothing is sent either.
                if (ActionHelper.CheckIfValidHardwareCalState(systemState) == true)
                {

                    // When the cal is only pending, every channel queue from CHAN_1 up to, but not
                    // including, CHAN_MAX is cleared before the cal start is sent.
                    if (systemState == MTEnum.SystemStateEnum.HwCalPending)
                    {
                        //Clear out the command Queus
                        for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.CHAN_1; i < MTEnum.ChannelEnum.CHAN_MAX; ++i)
                        {
                            this.SysCtrl.HamClass.ClearChannelQueue(i);
                        }
                    }
                    // Most cases take the DSP time stamp stored on the matching calibration's
                    // status object and convert it with ActionHelper.GetTimeStamp before starting.
                    AC_MiddleTierPublic.ITimeStamp timeStamp = null;
                    DspConst.TIME_STAMP_STRUCT dspTimeStamp;
                    switch (function)
                    {
                        // Flatness and linear starts go through the worker, which receives the
                        // function and the time stamp by ref.
                        case RalleRa.DspConst.START_FUNCTION.START_FLATNESS_CAL_STATE:
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)this.SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.LinearFrequencySweep.
                                        PortPowerCollection.CurrentPort.FlatTestPort.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            sysAction.HandleActionStartFlatnessCal(
                                ref function,
                                ref dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send StartFlatness cal");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_LINEAR_CAL_STATE:
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)this.SysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.
                                        LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.LinearPowerCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            sysAction.HandleActionStartLinearCal(
                                ref function,
                                ref dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send StartLinear cal");
                            break;
                        // ALC offset, auto IF, pretune, IF filter, external analog-in, SQM and VCO
                        // starts, and auto 10 MHz and 100 MHz starts, go straight to the CHAN_1
                        // DSP executor.
                        case RalleRa.DspConst.START_FUNCTION.START_ALC_OFFSET_CAL_STATE:
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)this.Diagnostics.HardwareCal.AlcCal.AlcOffsetCalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            (SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute).StartHardwareCal(
                                function,
                                dspTimeStamp);
                                MtELWrapper.WriteInfoToEventLog("Send Alc Offset cal start.");
                            break;
                        // ALC and LO starts pass the hardware cal type instead of a time stamp and
                        // are left entirely to the worker.
                        case RalleRa.DspConst.START_FUNCTION.START_ALC_CAL_STATE:
                            sysAction.HandleActionStartAlcCal(
                                ref function, ref hwdWareCalType);
                            MtELWrapper.WriteInfoToEventLog("Send Start alc cal state.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_LO_CAL_STATE:
                            sysAction.HandleActionStartLoCal(
                                ref function, ref hwdWareCalType);
                            MtELWrapper.WriteInfoToEventLog("Send start LO Cal.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_AUTO_IF_CAL_STATE:
                            IIFCalInterface ifCalInterface = this.Diagnostics.HardwareCal.IFCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)ifCalInterface.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send start Automatic IF Cal.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_PRETUNE_CAL_STATE:

                            ISourceCal sourceCal = SysCtrl.Diagnostics.HardwareCal.SourceCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)sourceCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send start Pretune Cal.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_TRIG_IF_CAL_STATE:
                            IIFCalInterface myIFCal = this.Diagnostics.HardwareCal.IFCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)myIFCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            // On KittyHawk hardware, the worker's status event is hooked before
                            // the start. sa_IFCalStatusEvent unhooks it when a status whose second
                            // argument is 100 arrives.
                            if (sysAction is AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass)
                            {
                                ((AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass)sysAction).IFCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(sa_IFCalStatusEvent);     
                            }
                            sysAction.HandleActionStartTrigIFCal(ref function, ref dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send User trigger IF Cal.");
                            break;

                        case RalleRa.DspConst.START_FUNCTION.START_IF_FILTER_CAL_STATE:
                            IIFCalInterface ifFilterCal = this.Diagnostics.HardwareCal.IFFilterCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)ifFilterCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            // For the Krakatoa DspExec, the handler is removed and then added
                            // again, which leaves exactly one subscription however often this cal
                            // is started; removing a handler that is absent does nothing.
                            if (SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute is Mobius_USB_Interface_Krakatoa.DspExec)
                            {
                                Mobius_USB_Interface_Krakatoa.DspExec tempDspExec = (Mobius_USB_Interface_Krakatoa.DspExec)SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute;
                                tempDspExec.IFCalStatusEvent -= new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(dspExec_IFCalStatusEvent);     
                                tempDspExec.IFCalStatusEvent += new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(dspExec_IFCalStatusEvent);     
                            }
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send User trigger IF Cal.");
                            break;

                        // Auto and manual 10 MHz share one case; the cal object's ActiveCalType,
                        // not the function value, decides which call is made.
                        case RalleRa.DspConst.START_FUNCTION.START_AUTO_10MHZ_CAL_STATE:
                        case RalleRa.DspConst.START_FUNCTION.START_MANUAL_10MHZ_CAL_STATE:
                            TenMHzCal tenMHzCal = (TenMHzCal)this.Diagnostics.HardwareCal.TenMHzCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)tenMHzCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            if (tenMHzCal.ActiveCalType == MTEnum.TenMhzCalTypeEnum.ManualCalType)
                            {
                                // Manual mode sends the DAC number, and if that call fails the
                                // error is logged instead of thrown.
                                int dacSetting = (int)tenMHzCal.ManualCal.DacNumber;
                                try {
                                    SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartTenMHz(function,dacSetting, dspTimeStamp);
                                    MtELWrapper.WriteInfoToEventLog("Send Manual 10MHz Cal.");
                                    
                                    }
                                      catch (Exception ex)
                                    {
                                        MtELWrapper.WriteErrorToEventLog(ex.Message + ": ConfigureStartFunction in the SystemAction.cs");
                                    }
                                    
                            }
                            else
                            {
                                SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                                MtELWrapper.WriteInfoToEventLog("Send Auto 10MHz Cal.");
                            }
                            break;
                        // 100 MHz follows the same split, but a manual start on OnePort hardware
                        // sends the frequency number instead of the DAC number.
                        case RalleRa.DspConst.START_FUNCTION.START_AUTO_100MHZ_CAL_STATE:
                        case RalleRa.DspConst.START_FUNCTION.START_MANUAL_100MHZ_CAL_STATE:
                            HundredMHzCal hundredMHzCal = (HundredMHzCal)this.Diagnostics.HardwareCal.HundredMHzCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)hundredMHzCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            if (hundredMHzCal.ActiveCalType == MTEnum.HundredMhzCalTypeEnum.ManualCalType)
                            {
                                if(sysAction is AC_MiddleTier.Impl.ActionClass.ONEPort.SystemActionClass)
                                {
                                    // The cast to int drops any fraction before the value widens
                                    // back to double; for example, 100.7 would be sent as 100.0.
                                    double frequencySetting = (int)hundredMHzCal.ManualCal.FrequencyNumber;
                                    SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHundredMHz(function,frequencySetting, dspTimeStamp);
                                }
                                else
                                {
                                int dacSetting = (int)hundredMHzCal.ManualCal.DacNumber;
                                SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHundredMHz(function,dacSetting, dspTimeStamp);
                                }
                                MtELWrapper.WriteInfoToEventLog("Send Manual 100MHz Cal.");
                            }
                            else
                            {
                                SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                                MtELWrapper.WriteInfoToEventLog("Send Auto 100MHz Cal.");
                            }
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_EXT_ANALOG_IN_CAL_STATE:
                            IAnalogInCal analogInCal = (this.Diagnostics.HardwareCal.AnalogInCal);
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)analogInCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send Ext Analog In Cal.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_POWERUP_SELFTEST:
                        case RalleRa.DspConst.START_FUNCTION.START_TRIGGER_SELFTEST:
                            // Both self-test starts use the active channel's DSP channel rather
                            // than CHAN_1. The worker receives that channel by ref before
                            // StartGeneric sends the self test's status and sub-status on it.
                            SelfTest selfTest = (SelfTest)(this.Diagnostics.SelfTest);
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)selfTest.CalInfo).DspTimeStamp;                        
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);   
                            GenericStart<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.HARDWARE_MODULE_TYPE> gStartST = selfTest.GenericStart;                     
                            int instrumentNumber = (int)SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber;
                            AC_IntCommonInterfaces.IDspChannel dspChannelSTPT = SysCtrl.HamClass.DspChannelCollection.GetChannel((int)(MTEnum.ChannelEnum)instrumentNumber);
                            sysAction.HandleActionStartPowerUpSelfTest(ref dspChannelSTPT, ref dspTimeStamp);
                            dspChannelSTPT.Execute.StartGeneric<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.HARDWARE_MODULE_TYPE>(gStartST.Status, gStartST.SubStatus, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("send Start self-test.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_TROUBLESHOOT_STATE:    //ATP
                            // The troubleshoot start sends the stored generic status and
                            // sub-status without a time stamp.
                            GenericStart<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.TBS_MODE> gs = ((TroubleShooting)(SysCtrl.Diagnostics.TroubleShooting)).GenericStart;
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartGeneric<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.TBS_MODE>(gs.Status, gs.SubStatus);
                            MtELWrapper.WriteInfoToEventLog("Send Start troubleshoot.");
                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_SQM_CAL_STATE:
                            // Only INT_SRC_1's SQM cal supplies the time stamp.
                            ISQMPowerCal sqmPowerCal = this.Diagnostics.HardwareCal.SQMPowerCals[MTEnum.IntSrcEnum.INT_SRC_1];
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)sqmPowerCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);     
                           SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send start sqm power Cal.");

                            break;
                        case RalleRa.DspConst.START_FUNCTION.START_VCO_CAL_STATE:
                            IVCOCal vcoCal = this.Diagnostics.HardwareCal.VCOCal;
                            timeStamp = ((AC_MiddleTier.Impl.HardwareCalStatus)vcoCal.CalInfo).DspTimeStamp;
                            dspTimeStamp = ActionHelper.GetTimeStamp(timeStamp);
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartHardwareCal(function, dspTimeStamp);
                            MtELWrapper.WriteInfoToEventLog("Send start VCO Cal.");
                           break;

                        default:
                            // Any other function is sent as a plain Start with no time stamp.
                            SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.Start(function);
                            MtELWrapper.WriteInfoToEventLog("Send System Start.");
                            break;
                    }
                }
            }
            else
            {
                // Even without a cal in progress, troubleshooting still gets its generic start.
                if (SysCtrl.IsInTroubleshootingState) 
                {
                    GenericStart<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.TBS_MODE> gsTbs = ((TroubleShooting)(this.Diagnostics.TroubleShooting)).GenericStart;
                    SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.StartGeneric<RalleRa.DspConst.START_FUNCTION, RalleRa.DspConst.TBS_MODE>(gsTbs.Status, gsTbs.SubStatus);
                    MtELWrapper.WriteInfoToEventLog("Send Start Troubleshooting.");
                }
                else
                {
                    // Everything else is forced to START_MEASURE_STATE, so a cal start asked for
                    // when no cal is in progress goes out as a measure start.
                    if (function != RalleRa.DspConst.START_FUNCTION.START_MEASURE_STATE)
                        function = RalleRa.DspConst.START_FUNCTION.START_MEASURE_STATE;
                    SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.CHAN_1).Execute.Start(function);
                    MtELWrapper.WriteInfoToEventLog("Send System Start.");
                }
                
            }
        }

       
       
        void sa_IFCalStatusEvent(object sender, TwoParamEventArgs<MTEnum.CalStatus, int> e)
        {
            // Passes on a copy of the arguments with the original sender, not this object.
            if(kittyIFCalStatusEvent != null)
            {
                this.kittyIFCalStatusEvent(sender, new TwoParamEventArgs<MTEnum.CalStatus, int>(e.Arg1, e.Arg2));
                
            }
             
            // A second argument of exactly 100 ends the subscription made by the triggered IF cal
            // start; any other value keeps it.
            if(e.Arg2 == 100)
            {
                if (sysAction is AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass)
                {
                    AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass adviif = sysAction as AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass;
                    adviif.IFCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.CalStatus, int>>(sa_IFCalStatusEvent);
                }
            }
        }
        public void dspExec_IFCalStatusEvent(object sender, OneParamEventArg<MTEnum.CalStatus> e)
        {
            // Unlike the KittyHawk path, the same argument object is passed on, and the sender
            // becomes this SystemAction.
            if (this.ifCalStatusEvent != null)
                this.ifCalStatusEvent(this, e);
        }
        private AC_MiddleTier.ICommandQueue DspCommandQueue
        {
            get
            {
                // Looked up from the HAM class on every access.
                return this.SysCtrl.HamClass.GetDspCommandQueue();
            }
        }


        /// <summary>
        /// Enqueue this action onto the DSP action queue.
        /// </summary>
        public void Enqueue()
        {
            // The system action goes on the CHAN_17 queue, not on its own ChannelNumber, CHAN_16.
            // The pending flag is raised after queuing, and Execute does no phase work unless it
            // is set.
            DspCommandQueue[AC_MiddleTierPublic.MTEnum.ChannelEnum.CHAN_17].Enqueue(this); 
            this.CommandPendingFlag = true;
        }
        


        /// <summary>
        /// Get and set InputPending flag.
        /// </summary>
        public bool InputPendingFlag
        {
            get
            {
                return this.inputPendingFlag;
            }
            set
            {
                this.inputPendingFlag = value;
            }
        }
        /// <summary>
        /// Get and set CommandPending flag.
        /// </summary>
        public bool CommandPendingFlag
        {
            get
            {
                return this.commandPendingFlag;
            }
            set
            {
                this.commandPendingFlag = value;
            }
        }
        /// <summary>
        /// Get and Set ActionFlag for this action.
        /// </summary>
        public ActionBitField ActionFlag
        {
            get
            {
                return this.actionBitField;
            }
            set
            {
                this.actionBitField = value;
            }
        }
        /// <summary>
        /// Setting change was made externally, propagate to listener so 
        /// that they can update themselves accordingly.
        /// </summary>
        public void SettingChanges()
        {
            // Raised with this as sender; the same null check protects the begin and end cal
            // events below.
            if (this.onSettingChanges != null)
                this.onSettingChanges(this, new EventArgs());
        }
        /// <summary>
        /// Calibration is issued inside this method.
        /// </summary>
        public void SetBeginCalState()
        {
            if (this.onBeginCalState != null)
                this.onBeginCalState(this, new EventArgs());
        }
        /// <summary>
        /// Propagate to listener that Mobius Calibration is done.
        /// </summary>
        public void SetEndCalState()
        {
            if (this.onEndCalState != null)
                this.onEndCalState(this, new EventArgs());
        }
        /// <summary>
        /// Get the channel number for this class.
        /// </summary>
        public MTEnum.ChannelEnum ChannelNumber
        {
            get
            {
                // Fixed at CHAN_16, which is also the DSP channel cached by the constructors.
                return MTEnum.ChannelEnum.CHAN_16;
            }
        }

        /// <summary>
        /// Get the application name for this class.
        /// </summary>
        public MTEnum.ApplicationEnum AppName
        {
            get
            {
                return MTEnum.ApplicationEnum.SYSTEM_APP;
            }
        }

        /// <summary>
        /// Get the channel component for this channel.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                // The system action belongs to no application, so every read throws.
                throw new System.Exception("Shouldn't call here since this is system.");
            }
        }
        /// <summary>
        /// Get and Set the low source frequency of the system configuration.
        /// </summary>
        public double MinFreq
        {
            get
            {
                return this.ISysConfig.LowSrcFreq;
            }
            set
            {
                // Writing needs ISysConfig to be the concrete SystemConfiguration; otherwise the
                // cast throws InvalidCastException. MaxFreq writes the same way.
                SystemConfiguration tempSysConfig = (SystemConfiguration)this.ISysConfig;
                tempSysConfig.LowSrcFreq = value;
            }
        }
        /// <summary>
        /// Get and Set the high source frequency of the system configuration.
        /// </summary>
        public double MaxFreq
        {
            get
            {
                return this.ISysConfig.HighSrcFreq;
            }
            set
            {
                SystemConfiguration tempSysConfig = (SystemConfiguration)this.ISysConfig;
                tempSysConfig.HighSrcFreq = value;
            }
        }

        public DspConst.AUX_IO_CONFIG GetLimitResult()
        {
            // Reads the overall limit test result and the rear panel output settings to build the
            // DSP aux IO config.
            bool limitResult = SysCtrl.SystemLimitController.OverallLimitTestResult;
            ILimitResultRearPanelOutput limitResultRPOutput = SysCtrl.SystemLimitController.RearPanelOutput;

            DspConst.AUX_IO_CONFIG auxIOConfig = new DspConst.AUX_IO_CONFIG();
            // The pass/fail output is always enabled; only its level depends on the result and the
            // polarity.
            auxIOConfig.LimitPassFailEnable = Convert.ToUInt16(true);
            // Determines the polarity of the limit fail signal
            switch (limitResultRPOutput.Polarity)
            {
                case OutputPolarityEnum.PolarityActiveHigh:
                    {
                        // Active high drives 1 on failure: a failed test, false, gives 1, and a
                        // pass gives 0.
                        auxIOConfig.LimitPassFail = Convert.ToUInt16(!limitResult);
                        break;
                    }
                case OutputPolarityEnum.PolarityActiveLow:
                    {
                        // Active low writes the result directly: a pass gives 1 and a failure
                        // gives 0. Any other polarity leaves LimitPassFail at its default.
                        auxIOConfig.LimitPassFail = Convert.ToUInt16(limitResult);
                        break;
                    }
            }
            return auxIOConfig;
        }

        public DspConst.INSTRUMENT_SETTINGS GetInstrumentSettingConfig()
        {
            DspConst.INSTRUMENT_SETTINGS instrSettingConfig = new DspConst.INSTRUMENT_SETTINGS();
            // Each field is a fixed 128-entry array. Values are copied from index 0, and any slots
            // past the source length stay 0.
            instrSettingConfig.Serial_num = new uint[128];
            AC_MiddleTierPublic.ISystemConfiguration sysConfig = SysCtrl.Configuration;
            for (int i = 0; i < sysConfig.SerialNum.Length ; i++)
            {
                instrSettingConfig.Serial_num[i] = sysConfig.SerialNum[i];
            }

            instrSettingConfig.System_Model = new uint[128];
            // The model enum's name is stored as one UTF-16 code unit per entry; for example, 'A'
            // becomes 65.
            string model = sysConfig.ModelType.ToString();
            for (int i = 0; i < model.Length ; i++)
            {
                instrSettingConfig.System_Model[i] = (uint)model[i];
            }

            instrSettingConfig.Inst_pswd = new uint[128];
            // The passwords, keys, scramble and option string are copied element by element, the
            // same way as the serial number.
            for (int i = 0; i < sysConfig.InstrumentSettingPassword.Length ; i++)
            {
                instrSettingConfig.Inst_pswd[i] = sysConfig.InstrumentSettingPassword[i];
            }

            instrSettingConfig.Admin_pswd = new uint[128];
            for (int i = 0; i < sysConfig.AdminPassword.Length ; i++)
            {
                instrSettingConfig.Admin_pswd[i] =  sysConfig.AdminPassword[i];
            }

            instrSettingConfig.KeyOne = new uint[128];
            for (int i = 0; i < sysConfig.KeyOne.Length ; i++)
            {
                instrSettingConfig.KeyOne[i] = sysConfig.KeyOne[i];
            }

            instrSettingConfig.KeyTwo = new uint[128];
            for (int i = 0; i < sysConfig.KeyTwo.Length ; i++)
            {
                instrSettingConfig.KeyTwo[i] = sysConfig.KeyTwo[i];
            }

            instrSettingConfig.Scramble = new uint[128];
            for (int i = 0; i < sysConfig.Scramble.Length ; i++)
            {
                instrSettingConfig.Scramble[i] = sysConfig.Scramble[i];
            }

            instrSettingConfig.Option_str = new uint[128];
            for (int i = 0; i < sysConfig.OptionStr.Length ; i++)
            {
                instrSettingConfig.Option_str[i] = sysConfig.OptionStr[i];
            }

            return instrSettingConfig;
        }

        public DspConst.ACTIVE_CHANNEL_CONFIG GetActiveChannelsConfig()
        {
            DspConst.ACTIVE_CHANNEL_CONFIG activeChanConfig = new DspConst.ACTIVE_CHANNEL_CONFIG();
            // One slot per channel up to CHAN_MAX; a 1 marks a channel as available.
            activeChanConfig.AvailableChannels= new uint[(int)MTEnum.ChannelEnum.CHAN_MAX];
            for (int i = 0; i < (int)MTEnum.ChannelEnum.CHAN_MAX; i++)
            {
                // Stops at the first channel that is not displayed, so only the leading run
                // counts: displayed, displayed, hidden, displayed gives 1, 1, 0, 0.
                if (SysCtrl.ChannelCollection[(MTEnum.ChannelEnum)i].IsDisplay == false)
                    break;
                activeChanConfig.AvailableChannels[i] = 1;
            }
            // The active channel number and the all-channels sweep flag are copied from the
            // channel collection as they are.
            activeChanConfig.ActiveChannel = (uint)SysCtrl.ChannelCollection.ActiveChannelNumber;
            activeChanConfig.SweepAllChannels = SysCtrl.ChannelCollection.ChannelsAllSweep;
            return activeChanConfig;
        }

        public void SetupActiveChannels(bool sendMeasurementData)
        {
            // Sends the channel map to the DSP on CHAN_16 first. Then, if asked, it marks each
            // available channel's application to send its measurement config again.
            DspConst.ACTIVE_CHANNEL_CONFIG activeChaneConfig = GetActiveChannelsConfig();
            this.DspChannel.Config.ActiveChannel(activeChaneConfig);
            if (sendMeasurementData == true)
            {
                for (uint i = 0; i < (uint)MTEnum.ChannelEnum.CHAN_MAX; i++)
                {
                    // Setting i to CHAN_MAX ends the loop at the first unavailable slot, which
                    // matches the leading run from GetActiveChannelsConfig.
                    if (activeChaneConfig.AvailableChannels[i] == 0) //check to see if this channel is inactive 
                        i = (uint)MTEnum.ChannelEnum.CHAN_MAX;
                    else
                    {
                        IIActionClass channelAction = SysCtrl.ActionCollectionInstance[(MTEnum.ChannelEnum)i].ActiveAppActionObj; 
                        if (channelAction != null)
                        {
                            // Every available channel gets the flag and a SettingChanges
                            // notification, but only the active channel is queued now, or every
                            // available one when all channels sweep.
                            channelAction.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction); 
                            channelAction.SettingChanges();
                            if (activeChaneConfig.ActiveChannel == i || activeChaneConfig.SweepAllChannels == true)
                            {
                                channelAction.Enqueue();
                            }
                        }
                    }
                }
            }
        }

        public DspConst.TRIGGER_TYPE GetDSPTriggerType(MTEnum.TriggerType triggerType)
        {
            // Preset to OUT_TRIGGER, so EXTERNAL_TRIGGER and any value not listed map to
            // OUT_TRIGGER.
            DspConst.TRIGGER_TYPE dspTriggerType = DspConst.TRIGGER_TYPE.OUT_TRIGGER;
            switch (triggerType)
            {
                case MTEnum.TriggerType.ONE_SWEEP:
                    {
                        dspTriggerType = DspConst.TRIGGER_TYPE.TRIG_PER_SWEEP;   
                        break;
                    }
                case MTEnum.TriggerType.POINT_TO_POINT:
                    {
                        dspTriggerType = DspConst.TRIGGER_TYPE.TRIG_PER_POINT;
                        break;
                    }
                case MTEnum.TriggerType.TRIGGER_CONTINUOUS:
                    {
                        dspTriggerType = DspConst.TRIGGER_TYPE.TRIGGER_CONTINUOUS;
                        break;
                    }
                case MTEnum.TriggerType.EXTERNAL_TRIGGER:
                    {
                        dspTriggerType = DspConst.TRIGGER_TYPE.OUT_TRIGGER;
                        break;
                    }
            }
            return dspTriggerType;
        }

        public RalleRa.DspConst.FLAT_PWR_CAL_CONFIG GetFlatPowerCalConfig(string filename)
        {
            RalleRa.DspConst.FLAT_PWR_CAL_CONFIG flatPwrConfig = new RalleRa.DspConst.FLAT_PWR_CAL_CONFIG();
            
            // StartFunction's ChannelEnum and Port must already name the target; they select the
            // flat test port cal that loads the file.
            AC_MiddleTierPublic.IFlatTestPortCalibration flatPortPwrCal = ((AC_MiddleTierPublic.IApplication)this.SysCtrl.ChannelCollection[
                this.StartFunction.ChannelEnum].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[
                    (AC_MiddleTierPublic.MTEnum.PortNumberEnum)this.StartFunction.Port].FlatTestPort;
            try
            {
                ((AC_MiddleTier.Impl.FlatTestPortCalibration)flatPortPwrCal).loadSingleCalDataFileToDSP(filename);
                IFPCCalData tempfpcCalDataa = ((FlatTestPortCalControl)this.Diagnostics.HardwareCal.FlatTestPortCalCtrl).TempFPCCalData;

           
                // The time stamp is copied field by field into the DSP struct.
                flatPwrConfig.time_stamp.Year = tempfpcCalDataa.TimeStamp.Year;
                flatPwrConfig.time_stamp.Month = tempfpcCalDataa.TimeStamp.Month;
                flatPwrConfig.time_stamp.Date = tempfpcCalDataa.TimeStamp.Date;
                flatPwrConfig.time_stamp.Hour = tempfpcCalDataa.TimeStamp.Hour;
                flatPwrConfig.time_stamp.Minute = tempfpcCalDataa.TimeStamp.Minute;
                flatPwrConfig.time_stamp.Second = tempfpcCalDataa.TimeStamp.Second;
                flatPwrConfig.fpc_Ver = tempfpcCalDataa.Fpc_ver;
                flatPwrConfig.dataPoint = tempfpcCalDataa.DataPoint;
                // The arrays are fixed at 25002 entries; only the first DataPoint entries are
                // copied, and the rest stay 0.
                flatPwrConfig.pwr_offset_tbl = new float[25002];
                flatPwrConfig.freq = new double[25002];
                for (int i = 0; i < tempfpcCalDataa.DataPoint; i++)
                {
                    flatPwrConfig.pwr_offset_tbl[i] = tempfpcCalDataa.Pwr_offset_tbl[i];
                    flatPwrConfig.freq[i] = tempfpcCalDataa.Freq[i];
                }
                flatPwrConfig.Checksum = tempfpcCalDataa.CheckSum;
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the struct is still returned with whatever was filled
                // before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetFlatPowerCalConfig : " + ex.Message);
            }
            return flatPwrConfig;
        }
        
        public RalleRa.DspConst.LINEAR_CAL_CONFIG GetLinearPowerCalConfig(string filename)
        {
            RalleRa.DspConst.LINEAR_CAL_CONFIG linearPwrConfig = new RalleRa.DspConst.LINEAR_CAL_CONFIG();
            // The linear power cal is selected the same way, from StartFunction's channel and port
            // in the power sweep's port collection.
            AC_MiddleTierPublic.ILinearPowerCalibration linearPortPwrCal = this.SysCtrl.ChannelCollection[
                this.StartFunction.ChannelEnum].TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[
                    (AC_MiddleTierPublic.MTEnum.PortNumberEnum)this.StartFunction.Port].LinearPowerCal;

            try
            {
                ((AC_MiddleTier.Impl.LinearPowerCal)linearPortPwrCal).loadSingleCalDataFileToDSP(filename);
                ILPCCalData tempLpcCalData = ((LinearPowerCalControl)this.Diagnostics.HardwareCal.LinearPowerCalCtrl).TempLPCCalData;

                linearPwrConfig.time_stamp.Year = tempLpcCalData.TimeStamp.Year;
                linearPwrConfig.time_stamp.Month = tempLpcCalData.TimeStamp.Month;
                linearPwrConfig.time_stamp.Date = tempLpcCalData.TimeStamp.Date;
                linearPwrConfig.time_stamp.Hour = tempLpcCalData.TimeStamp.Hour;
                linearPwrConfig.time_stamp.Minute = tempLpcCalData.TimeStamp.Minute;
                linearPwrConfig.time_stamp.Second = tempLpcCalData.TimeStamp.Second;

                linearPwrConfig.lpc_Ver = tempLpcCalData.Lpc_ver;
                linearPwrConfig.numFreqPts = (int)tempLpcCalData.NumFreqPts;
                linearPwrConfig.power_Pts = (int)tempLpcCalData.PowerPoints;
                linearPwrConfig.power_start = tempLpcCalData.StartPower;
                linearPwrConfig.power_stop = tempLpcCalData.StopPower;
                // The offset table is ordered by frequency: the entry for frequency i and power j
                // sits at j + PowerPoints*i, so with 5 power points, i = 2 and j = 3 gives 13.
                // Both buffers take the DSP maximum sizes.
                linearPwrConfig.pwr_offset_tbl = new float[DspConst.GetMaxPwrSwpCalFreqPts() * DspConst.GetMaxPwrSwpCalPwrPts()];
                linearPwrConfig.datafreq = new double[DspConst.GetMaxPwrSwpCalFreqPts()];

                for (int i = 0; i < tempLpcCalData.NumFreqPts; i++)
                {
                    linearPwrConfig.datafreq[i] = tempLpcCalData.DataFreq[i];
                    for (int j = 0; j < (int)tempLpcCalData.PowerPoints; j++)
                    {
                        linearPwrConfig.pwr_offset_tbl[j + tempLpcCalData.PowerPoints * i] = tempLpcCalData.Pwr_offset_tbl[j + (int)tempLpcCalData.PowerPoints * i];
                    }
                }
                linearPwrConfig.Checksum = tempLpcCalData.CheckSum;

                
            }
            catch (Exception ex)
            {
                // As in the flat cal, failures are logged and the partly filled struct is
                // returned.
                MtELWrapper.WriteErrorToEventLog("Error in GetLinearPowerCalConfig : " + ex.Message);
            }
            return linearPwrConfig;
        }
        
        public DspConst.APPLY_HW_CAL_CONFIG GetApplyHwConfig()
        {
            DspConst.APPLY_HW_CAL_CONFIG applyHwConfig = new DspConst.APPLY_HW_CAL_CONFIG();
            
            
            // The ALC apply flag is converted from bool to 1 or 0.
            if (this.Diagnostics.HardwareCal.ApplySetup.ApplyAlcCal == true)
            {
                applyHwConfig.Apply_ALC_Cal = 1;
            }
            else
            {
                applyHwConfig.Apply_ALC_Cal = 0;
            }
            return applyHwConfig;
        }

        public DspConst.HW_CONFIG GetHwConfig()
        {
            DspConst.HW_CONFIG  hwConfig = new DspConst.HW_CONFIG();
            // Fills four attenuator slots: when i is 0, the reference values of ports 0 and 1 go
            // to slots 0 and 1; when i is 1, the test values go to slot i+j+1, that is, 2 and 3.
            hwConfig.atten = new uint[4];
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (i == 0)
                    {
                        hwConfig.atten[j] = (uint)SysCtrl.SystemPortCollection[(MTEnum.PortNumberEnum)j].Attenuation.RefAttenuator;
                    }
                    else
                    {
                        hwConfig.atten[i + j + 1] = (uint)SysCtrl.SystemPortCollection[(MTEnum.PortNumberEnum)j].Attenuation.TestAttenuator;
                    }
                }
            }
            // Each hold condition flag is written as 1 or 0; the two force flags need the concrete
            // HoldCondition class for the cast.
            if (SysCtrl.HoldSetup.HoldCondition.BiasTee == true)
            {
                hwConfig.BiasTee = 1;
            }
            else
            {
                hwConfig.BiasTee = 0;
            }
            if (((AC_MiddleTier.Impl.Sweep.HoldCondition)SysCtrl.HoldSetup.HoldCondition).ForceBiasTee == true)
            {
                hwConfig.Force_BiasTee_Off = 1;
            }
            else
            {
                hwConfig.Force_BiasTee_Off = 0;
            }

            if (SysCtrl.HoldSetup.HoldCondition.RF == true)
            {
                hwConfig.RF = 1;
            }
            else
            {
                hwConfig.RF = 0;
            }

            if (((AC_MiddleTier.Impl.Sweep.HoldCondition)SysCtrl.HoldSetup.HoldCondition).ForceRFOff == true)
            {
                hwConfig.Force_RF_Off = 1;
            }
            else
            {
                hwConfig.Force_RF_Off = 0;
            }

            // The source 1 hold power is copied as it is.
            hwConfig.Hold_Src1_Power = SysCtrl.HoldSetup.HoldCondition.HoldPower;

            return hwConfig;
        }
        

        #region IIActionClass Members


        public void AdjustFreqs()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void AdjustFreqs(double min, double max)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void AdjustMinMaxFreqs(double min, double max)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public System.Collections.Generic.Queue<AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl> ProcessingQueue
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        System.Collections.Generic.Queue<AC_MiddleTier.Impl.PostProcessing.IIPostProcessingControl> AC_MiddleTier.Impl.ActionClass.IIActionClass.ProcessingQueue
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

       
        #endregion

        /// <summary>
        /// Deserialize oject 
        /// </summary>
        private SystemAction(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            try
            {
                // The keys must match those written by GetObjectData; a missing or mismatched
                // entry is logged and the exception is rethrown.
                inputPendingFlag = info.GetBoolean("InputPendingFlag");
                commandPendingFlag = info.GetBoolean("CommandPendingFlag");
                actionBitField = (ActionBitField)info.GetValue("ActionBitField",
                    typeof(ActionBitField));
                startFunction = (HwCalStartFunction)info.GetValue("StartFunction",
                     typeof(HwCalStartFunction));
                stopFunction = (RalleRa.DspConst.STOP_FUNCTION)info.GetValue("StopFunction",
                     typeof(RalleRa.DspConst.STOP_FUNCTION));
                holdFunction = (RalleRa.DspConst.HOLD_FUNCTION)info.GetValue("HoldFunction",
                     typeof(RalleRa.DspConst.HOLD_FUNCTION));
                unHoldFunction = (RalleRa.DspConst.UNHOLD_FUNCTION)info.GetValue("UnHoldFunction",
                     typeof(RalleRa.DspConst.UNHOLD_FUNCTION));

               
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog(ex.Message);
                throw;
            }



            try
            {
                // The DSP channel cache, the data filter and the worker are not serialized; they
                // are rebuilt the same way the public constructors build them.
                this.dspChannels = SysCtrl.HamClass.DspChannelCollection;
                this.dspChannel = this.dspChannels.GetChannel((int)MTEnum.ChannelEnum.CHAN_16);
                mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Vesuvius ||
                    SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa)
                {
                    sysAction = new AC_MiddleTier.Impl.ActionClass.Vesuvius.SystemActionClass(this, this.mobius2);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.KittyHawk)
                {
                    sysAction = new AC_MiddleTier.Impl.ActionClass.KittyHawk.SystemActionClass(this, this.mobius2);
                }
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.OnePort)
                {
                    sysAction = new AC_MiddleTier.Impl.ActionClass.ONEPort.SystemActionClass(this, this.mobius2);
                }

                
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Serialize object
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Writes seven values under the keys the deserialization constructor reads; a new
                // serialized field needs changes in both places.
                info.AddValue("InputPendingFlag", inputPendingFlag);
                info.AddValue("CommandPendingFlag", commandPendingFlag);
                info.AddValue("ActionBitField", actionBitField);
                info.AddValue("StartFunction", startFunction);
                info.AddValue("StopFunction", stopFunction);
                info.AddValue("HoldFunction", holdFunction);
                info.AddValue("UnHoldFunction", unHoldFunction);
            }
            catch (Exception ex)
            {
            }
        }
        #region IIActionClass Members
        public int  Datapoints
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public int DisplayDatapoints
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void ResetChannelInSyncWithDSP()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public void AdjustMaxPoints(int maxPointsAllowed)
        {
            throw new Exception("The method or operation is not implemented.");
        }

       
       

        public IIActionBusyObject BusyObject
        {
            // Returns the busy object that Execute marks and signals around each run.
            get { return this.busyObject ; }
        }

        #endregion
        #region IIActionClass Members


        public bool WaitForRegeneratePC
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        #region IIActionClass Members


        public bool RegenerateWholeSweep
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion


        public void ClearDataBuffers()
        {
            // Delegated to the hardware-specific worker.
            this.sysAction.ClearDataBuffers();
        }

        #region IIActionClass Members


        public void AdjustMinMaxFreqs(double min, double max, double setMin, double setMax)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AdjustFreqs(double min, double max, double setMin, double setMax)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// The pulse settings waiting to go to the DSP (SendPulseConfig ...), apart from the
        /// sweep's own action flags.
        /// </summary>
        public PulseActionBitField PulseActionFlag
        {
            get { return this.pulseActionFlag; }
        }

        /// <summary>
        /// Created cleared and readonly, so every reader sees the same instance for the life of
        /// this action.
        /// </summary>
        private readonly PulseActionBitField pulseActionFlag = new PulseActionBitField(PulseActionBitField.Flag.Clear);

        /// <summary>
        /// Stops the "Calculating Frequency Table" progress message and clears it from the
        /// display once the sweep that needed the table has started.
        /// </summary>
        public void StopFreqTableCalculationMessage()
        {
            // The timer is stopped and its stop flag set before the message is blanked.
            this.freqTableCalculationUserMessage.StopDisplayMessageTimer();
            this.freqTableCalculationUserMessage.DisplayMessageTimerStop = true;
            this.freqTableCalculationUserMessage.Blank();
        }

        /// <summary>
        /// One message object serves this action for its whole life.
        /// </summary>
        private readonly FreqCalTableCalculationUserMessage freqTableCalculationUserMessage = new FreqCalTableCalculationUserMessage();

        #endregion

        /// <summary>
        /// The true mode stimulus settings waiting to go to the DSP, apart from the sweep's own
        /// action flags.
        /// </summary>
        public TrueModeStimulusActionBitField TrueModeStimulusActionFlag
        {
            get { return this.trueModeStimulusActionFlag; }
        }

        /// <summary>
        /// Created cleared and readonly, like pulseActionFlag.
        /// </summary>
        private readonly TrueModeStimulusActionBitField trueModeStimulusActionFlag = new TrueModeStimulusActionBitField(TrueModeStimulusActionBitField.Flag.Clear);

        /// <summary>
        /// The system action belongs to no application, so it has no source power limits to apply.
        /// </summary>
        public void SetPowerValidationSpec()
        {
        }

        /// <summary>
        /// The system action holds no application sweep, so it has no IMD frequency validators to
        /// reset.
        /// </summary>
        public void ResetIMDValidatorSpec()
        {
        }
    }
}
