/*
 * Tracks the instrument's system state and answers whether any system or per-channel work is still
 * pending, so callers can wait before they stop, start or commit. Events from the DSP display
 * parser come in through handlers attached when DisplayInfoUtil is assigned. Those handlers turn
 * lock errors, external-source reports, sweep times, reference changes and active-channel switches
 * into client events, messages or configuration updates. The pending-work checks read the shared
 * ActionClass flags, each channel's action objects and the DSP command queues. The stop, start and
 * commit paths spin or wait on these checks first. Setup export serializes one channel, copies its
 * files into a temporary folder and zips them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Diagnostics;
using AC_MiddleTierPublic;
using System.Threading;
using Mobius_USB_Interface;
using Mobius_USB_Interface_KittyHawk;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTier.Impl.PostProcessing;
using BrireZo;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using AC_IntCommonInterfaces;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    internal partial class SystemControl : MTSerializable, ISystemControl, ISerializable
    {
        /// <summary>
        /// One bit per channel marks that channel as being in RF calibration; SetRfCalStateBit
        /// keeps it in step with the channel state and the hold condition's ForceBiasTee.
        /// </summary>
        internal ChannelBitFieldClass RfCalStateBit
        {
            get
            {
                return rfCalStateBit;
            }
            set
            {
                rfCalStateBit = value;
            }
        }

        public bool IsInPresetState
        {
            get
            {
                return isInPresetState;
            }
            set
            {
                isInPresetState = value;
            }
        }
        /// <summary>
        /// Parser used for lock errors on KH_NAV, JAM and SPEAR models; Krakatoa uses
        /// LockErrHandlerKrakatoa instead.
        /// </summary>
        internal LockErrorHandler LockErrHandler
        {
            set
            {
                lockErrHandler = value;
            }
            get
            {
                return lockErrHandler;
            }
        }
        internal LockErrorHandlerKrakatoa LockErrHandlerKrakatoa
        {
            set
            {
                lockErrHandlerKrakatoa = value;
            }
            get
            {
                return lockErrHandlerKrakatoa;
            }
        }
        /// <summary>
        /// Each non-null assignment attaches the handlers again and removes none. The cast of
        /// PowerMeterControl to PowerMeter runs here, so PowerMeterControl must already hold a
        /// PowerMeter before this setter is used.
        /// </summary>
        internal ParseDisplayInfo DisplayInfoUtil
        {
            set
            {
                displayInfoUtil = value;
                if (displayInfoUtil != null)
                {
                    displayInfoUtil.LockErrorChangeEvent += new EventHandler<OneParamEventArg<DspConst.LOCK_ERROR_INFO>>(displayInfoUtil_LockErrorChangeEvent);
                    displayInfoUtil.ExtSrcDisplayInfoEvent += new EventHandler<ExtSrcDispInfoEventArg>(displayInfoUtil_ExtSrcDisplayInfoEvent);
                    ((PowerMeter)PowerMeterControl).ConnectEvent();
                    // Only one reference-change event is wired per model: Krakatoa reports a 100
                    // MHz reference, all other models a 10 MHz reference.
                    if (m_ValleNor == MTEnum.ValleNor.Krakatoa)
                        displayInfoUtil.HundredMHzReferenceChangeEvent += new EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>>(displayInfoUtil_HundredMHzReferenceChangeEvent);
                    else
                        displayInfoUtil.TenMHzReferenceChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TenMHzReference>>(displayInfoUtil_TenMHzReferenceChangeEvent);

                    displayInfoUtil.SweepTimeInfoEvent += new EventHandler<SweepTimeDisplayInfoEventArg>(displayInfoUtil_SweepTimeInfoEvent);

                    // Active-channel completion is tracked only for JAM; other models never run
                    // displayInfoUtil_ActiveChannelChangeEvent.
                    if (m_ValleNor == MTEnum.ValleNor.JAM)
                        displayInfoUtil.ActiveChannelChangeEvent += new EventHandler(displayInfoUtil_ActiveChannelChangeEvent);
                }
            }
            get { return displayInfoUtil; }
        }

        void displayInfoUtil_SweepTimeInfoEvent(object sender, SweepTimeDisplayInfoEventArg e)
        {
            // ChanNum from the DSP indexes the channel collection directly, so it has to be a
            // valid collection index.
            SweepTime sweepTime = this.ChannelCollection[(int)e.ChanNum].SweepTime as SweepTime;
            sweepTime.UpdateSweepTime(e.SweepTimeVal, e.UpdateForManualDisplay);
        }

        void displayInfoUtil_TenMHzReferenceChangeEvent(object sender, OneParamEventArg<MTEnum.TenMHzReference> e)
        {
            TenMHzRefConnection = e.Arg1;
        }

        void displayInfoUtil_HundredMHzReferenceChangeEvent(object sender, OneParamEventArg<MTEnum.HundredMHzReference> e)
        {
            HundredMHzRefConnection = e.Arg1;
        }

        /// <summary>
        /// Second half of a handshake. channels_ActiveChannelChangeEvent sets
        /// isActiveChannelChanged, and this handler finishes the switch once the hardware agrees.
        /// The hardware count is one higher than the collection's number; for example, a hardware
        /// value of 3 matches ActiveChannelNumber 2.
        /// </summary>
        void displayInfoUtil_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            if (isActiveChannelChanged &&
                        mobius2.ActiveChannel - 1 == (uint)this.ChannelCollection.ActiveChannelNumber)//complete task
            {
                // The flag is cleared before the refresh, so an exception in any later step ends
                // the update with those steps undone, and no retry follows.
                isActiveChannelChanged = false;
                try
                {
                    bool newOption = mobius2.TimeDomainEnabled;
                    // Options are rewritten, and TDOptionChangedEvent is raised, only when the
                    // hardware's time-domain state differs from the one stored in the
                    // configuration.
                    if (Configuration.OptionsAvailable.TimeDomain_002 != newOption)
                    {
                        MTEnum.SystemOptionBitMask systemOptionBit = newOption == true ? MTEnum.SystemOptionBitMask.TIME_DOMAIN_002 : 0;
                        ((AvailableOptions)Configuration.OptionsAvailable).SetAvailableOptions(systemOptionBit);
                        if (TDOptionChangedEvent != null)
                            TDOptionChangedEvent(this, new OneParamEventArg<bool>(newOption));
                    }
                    MTEnum.FreqEnum TempSystemFreqOption = (MTEnum.FreqEnum)mobius2.FrequencyOption;

                    // Only Option220 and Option250 are kept as read; any other hardware value is
                    // stored as Option250.
                    switch (TempSystemFreqOption)
                    {
                        case MTEnum.FreqEnum.Option220:
                        case MTEnum.FreqEnum.Option250:
                            SystemFreqOption = TempSystemFreqOption;
                            break;
                        default:
                            SystemFreqOption = MTEnum.FreqEnum.Option250;
                            break;
                    }
                    ((SystemConfiguration)Configuration).SetValueBaseOnModelAndOptions();

                    // The validators take the wider fudge limits. A start or stop frequency
                    // outside them is pulled back to the nominal source limit, not to the fudge
                    // value.
                    FrequencySweep frSwp = this.channelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.FrequencySweep as FrequencySweep;
                    frSwp.StartFrequencyValidator.ValidationSpec.Min = ((SystemConfiguration)Configuration).GetLowSrcFreqFudge();
                    frSwp.StopFrequencyValidator.ValidationSpec.Max = ((SystemConfiguration)Configuration).GetHighSrcFreqFudge();
                    if (frSwp.StartFreq < ((SystemConfiguration)Configuration).GetLowSrcFreqFudge())
                    {
                        frSwp.StartFreq = ((SystemConfiguration)Configuration).GetLowSrcFreq();
                    }
                    if (frSwp.StopFreq > ((SystemConfiguration)Configuration).GetHighSrcFreqFudge())
                    {
                        frSwp.StopFreq = ((SystemConfiguration)Configuration).GetHighSrcFreq();
                    }
                    // Shares the new allowed range with the active application's actions once the
                    // model-based configuration values have been refreshed.
                    ChannelActions chanAct = ActionCollectionInstance.ChannelActionsList[(int)this.channelCollection.ActiveChannelNumber];
                    chanAct.ActiveAppActionObj.AdjustMinMaxFreqs(this.ChannelCollection.ActiveChannel.MinFreqAllow,
                        this.ChannelCollection.ActiveChannel.MaxFreqAllow);
                    ((SystemConfiguration)systemConfiguration).PopulateSerialNumber();
                    ((SystemConfiguration)systemConfiguration).GetDSPVersionNumber();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Ignored during initialization, so channel switches made while the system is being built
        /// never start the handshake.
        /// </summary>
        private void channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            if (!InitializationPhase)
            {
                isActiveChannelChanged = true;
            }
        }

        /// <summary>
        /// Builds a client display message from a DSP external-source report. For NoExtSrcLock with
        /// SrcNum 1 and ChanNum 2 the text is "Ext. Src not locked for Ext. 1 in Channel 2". A type
        /// outside the switch sends only the channel number followed by a colon.
        /// </summary>
        private void ParsedExternalSrcInfo(ExtSrcDispInfoEventArg arg)
        {
            string strPartialMsg = arg.ChanNum.ToString() + ":";

            string strRestPartialMsg = " for Ext. " + arg.SrcNum.ToString() + " in Channel " + arg.ChanNum.ToString();

            switch (arg.TypeEnum)
            {
                case MTEnum.ExtSrcInfoEnum.NotNextFreqCalList:
                    strPartialMsg = "Program next freq " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(arg.NextFreq, Terminator.TerminatorType.NoUnits) + " fails" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.CalListUnleveled:
                    strPartialMsg = "Program freq list fail" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.NoExtSrcLock:
                    strPartialMsg = "Ext. Src not locked" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.NoExtSrcResponse:
                    strPartialMsg = "Ext. Src not responding" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.PowerProgramFailed:
                    strPartialMsg = "Programming power fail" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.RFOFFFail:
                    strPartialMsg = "Ext. Src RF Off fails" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.RFONFail:
                    strPartialMsg = "Ext. Src RF On Fails" + strRestPartialMsg;
                    break;
                case MTEnum.ExtSrcInfoEnum.ExtSrcProgInProgress:
                    strPartialMsg = "Programming ext source(s) in progress" + strRestPartialMsg;
                    break;
            }
            InformClientOfDisplayMessage(strPartialMsg, arg.InfoType);
        }

        /// <summary>
        /// Subscribers get the raw report first, then the formatted message goes to the client.
        /// </summary>
        void displayInfoUtil_ExtSrcDisplayInfoEvent(object sender, ExtSrcDispInfoEventArg e)
        {
            if (ExternalSrcInfoEvent != null)
                ExternalSrcInfoEvent(this, e);
            ParsedExternalSrcInfo(e);
        }

        /// <summary>
        /// Parsing runs only while isEnableUnlevel is set. The model picks the parser, and the
        /// parser reports through bIssueUnlevelMsg whether an ALC unlevel event is due.
        /// </summary>
        void displayInfoUtil_LockErrorChangeEvent(object sender, OneParamEventArg<DspConst.LOCK_ERROR_INFO> e)
        {
            if (isEnableUnlevel)
            {
                // This guard stops re-entry while a parse is in progress; a lock event that comes
                // in meanwhile is dropped, not queued.
                if (!parsingLckErrors)
                {
                    parsingLckErrors = true;
                    try
                    {
                    bool bIssueUnlevelMsg = false;

                    string strLockError = string.Empty;
                    // Models that match neither branch leave strLockError empty, and that empty
                    // text is still sent to LockErrEvent.
                    if (m_ValleNor == MTEnum.ValleNor.KH_NAV ||
                        m_ValleNor == MTEnum.ValleNor.JAM ||
                        m_ValleNor == MTEnum.ValleNor.SPEAR)
                        strLockError = lockErrHandler.ParseLockErrorsWOTime(e.Arg1, ref bIssueUnlevelMsg);
                    else if (m_ValleNor == MTEnum.ValleNor.Krakatoa)
                        strLockError = lockErrHandlerKrakatoa.ParseLockErrorsWOTime(e.Arg1, ref bIssueUnlevelMsg);
                    // AlcUnlevelOccuredEvent fires only when the parser asks for it, but
                    // LockErrEvent below is raised on every parsed lock event, even with empty
                    // text.
                    if (bIssueUnlevelMsg && AlcUnlevelOccuredEvent != null)
                        AlcUnlevelOccuredEvent(this, new OneParamEventArg<bool>(bIssueUnlevelMsg));
                    if (LockErrEvent != null)
                        LockErrEvent(this, new OneParamEventArg<string>(strLockError));
                    }
                    finally
                    {
                        parsingLckErrors = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each access fetches the process-wide instance rather than caching it in this class.
        /// </summary>
        private ManagedEventLog EventLog
        {
            get { return ManagedEventLog.GetInstance(); }
        }

        private ManagedServiceLog ServiceLog
        {
            get { return ManagedServiceLog.GetInstance(); }
        }
        public IDiagnostics Diagnostics
        {
            internal set
            {
                this.diagnostic = value;
            }
            get { return diagnostic; }
        }

        public bool IsSimulationMode
        {
            get
            {
                return HamClass.isSimulationMode;
            }
        }

        /// <summary>
        /// Reports false until the hardware interface object exists.
        /// </summary>
        public bool IsChannelsSupported
        {
            get
            {
                bool bIsChannelsSupported = false;
                if (mobius2 != null)
                    bIsChannelsSupported = mobius2.ChannelsSupported;
                return bIsChannelsSupported;
            }
        }

        /// <summary>
        /// Defaults to true. Only KH_NAV hardware is queried, and only once the interface object
        /// exists.
        /// </summary>
        public bool IsExpandedSegSweepSupported
        {
            get
            {
                bool isExpandedSeg = true;
                if (mobius2 != null)
                {
                    if (m_ValleNor == MTEnum.ValleNor.KH_NAV)
                    {
                        isExpandedSeg = ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius2).IsExpandedSegSweepSupported;
                    }
                }
                return isExpandedSeg;
            }
        }

        public bool InRecallState
        {
            get
            {
                return this.inRecallState;
            }
            set
            {
                this.inRecallState = value;
            }
        }

        ///<summary>Gets the system status.</summary>
        public MTEnum.SystemStateEnum SystemState
        {
            get { return systemState; }
            // Every state change reaches the hold condition except, in simulation mode, the two
            // port-connection calibration states. The field is stored before
            // SystemStateChangeEvent fires, so subscribers reading SystemState see the new value.
            internal set
            {
                if (HamClass.isSimulationMode &&
                    (value == MTEnum.SystemStateEnum.CalCheckPortConnections ||
                    value == MTEnum.SystemStateEnum.StimCalDstrbPortsCalTypeSelected))
                {
                    systemState = MTEnum.SystemStateEnum.NormalSweepingState;
                }
                else
                {
                    ((HoldCondition)HoldSetup.HoldCondition).SetValueBaseOnSystemChange(value);//only performed here
                }
                systemState = value;

                if (SystemStateChangeEvent != null)
                {
                    SystemStateChangeEvent(this, new OneParamEventArg<MTEnum.SystemStateEnum>(systemState));
                }
            }
        }

        public IMarkerController MarkerController
        {
            get
            {
                return markerController;
            }
            internal set
            {
                markerController = value;
            }
        }
        public IPowerMeter PowerMeterControl
        {
            internal set
            {
                powerMeterControl = value;
            }
            get
            {
                return powerMeterControl;
            }
        }
        /// <summary>
        /// Signalled by reset code elsewhere; an AutoResetEvent releases one waiter per Set.
        /// </summary>
        public System.Threading.AutoResetEvent ResetCompleteEvent
        {
            get { return resetCompleteEvent; }
            internal set { resetCompleteEvent = value; }
        }
        public bool IsInTroubleshootingState
        {
            get
            {
                if (SystemState == MTEnum.SystemStateEnum.LearningTroubleshootingState)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The setter casts with "as", so a value that is not a SystemLimitController is stored as
        /// null.
        /// </summary>
        public ISystemLimitController SystemLimitController
        {
            set { systemLimitController = value as SystemLimitController; }
            get { return systemLimitController; }
        }

        public ISystemPath SystemPath
        {
            get { return systemPath; }
        }

        /// <summary>
        /// True when either the system-wide action flags or the displayed channels' DSP queues and
        /// local actions show work.
        /// </summary>
        public bool IsAnyActionPending()
        {
            bool result = false;
            if (AnySystemActionPending() || AnyChannelActionPending())
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Looks only at the shared ActionClass, not at any channel.
        /// </summary>
        private bool AnySystemActionPending()
        {
            bool result = false;
            if (ActionClass.ActionFlag.AnyOn() || ActionClass.LocalAction.AnyOn())
            {
                result = true;
            }
            return result;
        }

        private bool AnyChannelActionPending()
        {
            return AnyChannelActionAndLocalActionOn();
        }

        /// <summary>
        /// Combines the DSP command queues and the local actions of displayed channels; neither
        /// check looks at hidden channels.
        /// </summary>
        public bool AnyChannelActionAndLocalActionOn()
        {
            bool result = false;

            if (AnyChannelActionOn() ||
                AnyChannelLocalActionOn())
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Walks every channel before AuxChannel, skips channels not on display, and stops at the
        /// first active application with a local action on.
        /// </summary>
        public bool AnyChannelLocalActionOn()
        {
            bool result = false;
            for (MTEnum.ChannelEnum chanIndex = MTEnum.ChannelEnum.Channel1; chanIndex < MTEnum.ChannelEnum.AuxChannel; ++chanIndex)
            {
                if (channelCollection[(int)chanIndex].IsDisplay)
                {
                    if (ActionCollectionInstance[chanIndex].ActiveAppActionObj.LocalAction.AnyOn())
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike AnySystemActionPending, only the system LocalAction is checked here, not
        /// ActionFlag. A hit returns at once without scanning channels. SendSystemStopImmediately
        /// and SendSystemStartImmediately spin on this result.
        /// </summary>
        public bool AnyChannelLocalActionOnOrSystemAction()
        {
            bool result = false;
            if (ActionClass.LocalAction.AnyOn())
            {
                result = true;
                return result;
            }
            for (MTEnum.ChannelEnum chanIndex = MTEnum.ChannelEnum.Channel1;
                chanIndex < MTEnum.ChannelEnum.AuxChannel; ++chanIndex)
            {
                if (channelCollection[(int)chanIndex].IsDisplay)
                {
                    if (ActionCollectionInstance[chanIndex].ActiveAppActionObj.LocalAction.AnyOn())
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same scan as AnyChannelLocalActionOn, but hidden channels count as well.
        /// </summary>
        public bool AnyChannelLocalActionOnWithoutIsDisplay()
        {
            bool result = false;
            for (MTEnum.ChannelEnum chanIndex = MTEnum.ChannelEnum.Channel1; chanIndex < MTEnum.ChannelEnum.AuxChannel; ++chanIndex)
            {
                if (ActionCollectionInstance[chanIndex].ActiveAppActionObj.LocalAction.AnyOn())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Reports the active application's ActionFlag for one channel, and only when that channel
        /// is displayed.
        /// </summary>
        private bool ProcessChannelQueue(MTEnum.ChannelEnum ch)
        {
            bool result = false;
            if (channelCollection[(int)ch].IsDisplay)
            {
                if (ActionCollectionInstance[ch].ActiveAppActionObj.ActionFlag.AnyOn())
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Marks ActionComplete on the transmission/reflection action object of the currently
        /// active channel only.
        /// </summary>
        public void SetActionCompleteFlag()
        {
            actionCollectionInstance.ChannelActionsList[(int)this.channelCollection.ActiveChannel.ChannelNumber].TrActionObj.ActionFlag.SetOn(ActionBitField.Flag.ActionComplete);
        }

        /// <summary>
        /// Checks, in order, each displayed channel's DSP queue and TR local actions, then the
        /// active channel's RegeneratePCFromZero flag, then the Aux queue and the system local
        /// actions. The first hit ends the search.
        /// </summary>
        public bool AnyActionOn()
        {
            bool result = false;
            for (MTEnum.ChannelEnum chanIndex = MTEnum.ChannelEnum.Channel1; chanIndex < MTEnum.ChannelEnum.AuxChannel; chanIndex += 1)
            {
                if (this.ChannelCollection[chanIndex].IsDisplay)
                {
                    if (DspCommandQueue[chanIndex].Count > 0)
                    {
                        result = true;
                        break;
                    }
                    else if (actionCollectionInstance.ChannelActionsList[(int)chanIndex].TrActionObj.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
                    {
                        result = true;
                        break;
                    }
                }
            }
            if (!result)
            {
                // Only the active channel is checked for this flag, whether or not other channels
                // have it set.
                if (actionCollectionInstance.ChannelActionsList[(int)this.channelCollection.ActiveChannel.ChannelNumber].TrActionObj.ActionFlag.AnyOn(ActionBitField.Flag.RegeneratePCFromZero))
                {
                    result = true;
                }
            }
            if (!result)
            {
                if (DspCommandQueue[MTEnum.ChannelEnum.AuxChannel].Count > 0)
                {
                    result = true;
                }
                else if (ActionClass.LocalAction.AnyOn(ActionBitField.Flag.ActionComplete))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Pending DSP commands on displayed channels only; the AuxChannel queue is not part of
        /// this check.
        /// </summary>
        public bool AnyChannelActionOn()
        {
            bool result = false;
            for (MTEnum.ChannelEnum chanIndex = MTEnum.ChannelEnum.Channel1; chanIndex < MTEnum.ChannelEnum.AuxChannel; chanIndex += 1)
            {
                if (this.ChannelCollection[chanIndex].IsDisplay)
                {
                    if (DspCommandQueue[chanIndex].Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Waits up to 500 ms on the system busy object, then, if the channel is displayed and has
        /// work flagged, loops while a command is pending or its busy object is held. The stopwatch
        /// starts after the first wait and is checked only after each loop wait, so the whole call
        /// can take roughly 1.5 s. The result is true on every path, whether the wait ran to the
        /// end, stopped early or hit a logged exception.
        /// </summary>
        public bool CheckSystemAndActiveChanLocalActionAndWait(MTEnum.ChannelEnum chanNum)
        {
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                if (ActionClass.BusyObject.IsBusy)
                    ActionClass.BusyObject.Busy.WaitOne(500, true);
                stopWatch.Start();
                if (this.channelCollection[(int)chanNum].IsDisplay)
                {

                    if (ActionCollectionInstance[chanNum].ActiveAppActionObj.ActionFlag.AnyOn() ||
                        ActionCollectionInstance[chanNum].ActiveAppActionObj.LocalAction.AnyOn())
                    {
                        while (ActionCollectionInstance[chanNum].ActiveAppActionObj.CommandPendingFlag ||
                            ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.IsBusy)
                        {
                            if (ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.IsBusy)
                                ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.Busy.WaitOne(500, true);
                            else
                                Thread.Sleep(0);
                            if (stopWatch.ElapsedMilliseconds > 500)//break infinite loop
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in checkSystemAndActiveChanLocalActionAndWait", e);
            }
            return true;
        }

        /// <summary>
        /// Spins with Thread.Sleep(0) until no system or displayed-channel local action remains,
        /// with no time limit, then sends the stop through the Aux DSP channel so it does not queue
        /// behind any one measurement channel.
        /// </summary>
        internal void SendSystemStopImmediately()
        {
            IDspChannelCollection dspChannelCollection = HamClass.DspChannelCollection;
            IDspChannel aux = dspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.AuxChannel);

            while (AnyChannelLocalActionOnOrSystemAction())
                System.Threading.Thread.Sleep(0);
            //Send Immediate Stop
            aux.Execute.Stop(DspConst.STOP_FUNCTION.CHANNEL);

            MtELWrapper.WriteErrorToEventLog("send Immediate Stop");
        }

        /// <summary>
        /// Same wait and Aux-channel route as SendSystemStopImmediately, but sends a channel start.
        /// </summary>
        internal void SendSystemStartImmediately()
        {
            IDspChannelCollection dspChannelCollection = HamClass.DspChannelCollection;
            IDspChannel aux = dspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.AuxChannel);

            while (AnyChannelLocalActionOnOrSystemAction())
                System.Threading.Thread.Sleep(0);

            // Send Immediate Start
            aux.Execute.Start(DspConst.START_FUNCTION.CHANNEL);

            MtELWrapper.WriteErrorToEventLog("send Immediate Start");
        }

        /// <summary>
        /// AuxChannel is committed as Channel1. The ActiveChannel selector is then resolved to the
        /// real active channel, so the later lookups get a concrete index.
        /// </summary>
        internal void ForceCommit(MTEnum.ChannelEnum chanNum)
        {
            if (chanNum == MTEnum.ChannelEnum.AuxChannel)
                chanNum = MTEnum.ChannelEnum.Channel1;
            // The power-on self test commits the active channel by this selector.
            if (chanNum == MTEnum.ChannelEnum.ActiveChannel)
                chanNum = this.channelCollection.ActiveChannelNumber;

            // A busy system or channel action gets one timed wait each before commit;
            // NIOS_READ_TIMEOUT is used there in milliseconds.
            if (this.ActionClass.LocalAction.AnyOn() && this.ActionClass.BusyObject.IsBusy)
                this.ActionClass.BusyObject.Busy.WaitOne(NIOS_READ_TIMEOUT, true);
            if (this.ActionCollectionInstance[chanNum].ActiveAppActionObj.LocalAction.AnyOn() &&
                this.ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.IsBusy)
            {
                this.ActionCollectionInstance[chanNum].ActiveAppActionObj.BusyObject.Busy.WaitOne(NIOS_READ_TIMEOUT, true);
            }

            // Here the same constant limits loop iterations rather than time. Each pass yields
            // with Sleep(0), so the loop ends on the count even if WaitBeforeCommit stays true.
            int nios_read = 0;
            while (nios_read++ < NIOS_READ_TIMEOUT && WaitBeforeCommit())
                Thread.Sleep(0);
            this.ChannelCollection[chanNum].CurrentApplication.CommitImmediately();
        }

        /// <summary>
        /// Commit is held off only while a system status message is being sent, and never during
        /// preset or recall.
        /// </summary>
        private bool WaitBeforeCommit()
        {
            bool bWait = false;
            if (this.InSendingSystemStatusMsg &&
                !this.IsInPresetState && !this.InRecallState)
                bWait = true;
            return bWait;
        }

        internal HoldCondition GetHoldCondition()
        {
            return HoldSetup.HoldCondition as HoldCondition;
        }

        internal bool AnyChannelInRFCalState()
        {
            if (RfCalStateBit.AnyOn())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// RF calibration bits and receiver calibration are checked before the channel states, so
        /// either one makes this true even when no channel's state is Calibration.
        /// </summary>
        internal bool AnyChannelInCalState()
        {
            bool anyChannelInCalState = false;
            if (AnyChannelInRFCalState() || AnyChannelInRcvrCalState())
            {
                return true;
            }
            foreach (IChannel chn in channelCollection)
            {
                if (chn.ChannelState == MTEnum.ChannelStateEnum.Calibration)
                {
                    anyChannelInCalState = true;
                    break;
                }
            }
            return anyChannelInCalState;
        }

        /// <summary>
        /// Receiver calibration is tracked only on KH_NAV; every other model returns false.
        /// </summary>
        internal bool AnyChannelInRcvrCalState()
        {
            bool anyChannelInRcvrCalState = false;
            if (m_ValleNor == MTEnum.ValleNor.KH_NAV)
            {
                foreach (IChannel chn in channelCollection)
                {
                    if (chn.CurrentApplication.RcvrCalModule.InRcvrCalState)
                    {
                        anyChannelInRcvrCalState = true;
                        break;
                    }
                }
            }
            return anyChannelInRcvrCalState;
        }

        /// <summary>
        /// Setting the bit records the channel as OperationComplete, clearing it as
        /// OperationFailed. ForceBiasTee then follows the whole field. For example, with channels 1
        /// and 2 set, clearing channel 1 leaves ForceBiasTee on; clearing channel 2 too turns it
        /// off.
        /// </summary>
        internal void SetRfCalStateBit(MTEnum.ChannelEnum chanNum, bool set)
        {
            ChannelBitFieldClass.Flag theFlag = RfCalStateBit.GetAssociatedFlag(chanNum);
            if (set)
            {
                RfCalStateBit.SetOn(theFlag);
                (this.ChannelCollection[chanNum] as Channel).ChannelState = MTEnum.ChannelStateEnum.OperationComplete;
            }
            else
            {
                RfCalStateBit.SetOff(theFlag);
                (this.ChannelCollection[chanNum] as Channel).ChannelState = MTEnum.ChannelStateEnum.OperationFailed;
            }

            if (RfCalStateBit.AnyOn() && !GetHoldCondition().ForceBiasTee)
            {
                GetHoldCondition().ForceBiasTee = true;
            }
            else if (GetHoldCondition().ForceBiasTee && !RfCalStateBit.AnyOn())
            {
                GetHoldCondition().ForceBiasTee = false;
            }

        }
        /// <summary>
        /// Copies the configured serial number into the USB setup; nothing happens when USBSetup is
        /// null.
        /// </summary>
        internal void ChangeUsbSerialNum()
        {
            if (this.USBSetup != null)
                (this.USBSetup as USBConfiguration).SerialNum = this.Configuration.SerialNum;
        }

        /// <summary>
        /// Event-handler form of ChangeUsbSerialNum, so it can be attached to an event directly.
        /// </summary>
        private void ChangeUsbSerialNum(object sender, EventArgs e)
        {
            ChangeUsbSerialNum();
        }

        internal void ChangeActiveMenu(string menuName)
        {
            if (ChangeActiveMenuEvent != null)
                ChangeActiveMenuEvent(this, new OneParamEventArg<string>(menuName));
        }

        /// <summary>
        /// Builds a file pattern from the enum name, for example "Channel1*.xml" for Channel1.
        /// </summary>
        private string GetWildCard(MTEnum.ChannelEnum chanNum)
        {
            string wildCard = chanNum.ToString() + "*.xml";
            return wildCard;
        }

        internal IStateController StateController
        {
            get { return stateCtrl; }
            set { stateCtrl = value; }
        }

        /// <summary>
        /// Serializes the channel, and on Krakatoa, JAM and KH_NAV its receiver calibration, into
        /// workingPath, then zips copies of those files. workingPath is joined by plain
        /// concatenation, so it needs a trailing separator. When the folder is missing, nothing is
        /// zipped and no error is raised.
        /// </summary>
        public void SerializeAndCreateZipSetupForSingleChannel(MTEnum.ChannelEnum chanNum, string workingPath, string fullFilePathName)
        {
            try
            {
                this.StateController.SerializeChannel(chanNum);
                IChannel theChannel = this.ChannelCollection[(int)chanNum];
                if (SysCtrl.ValleNor == MTEnum.ValleNor.Krakatoa ||
                    SysCtrl.ValleNor == MTEnum.ValleNor.JAM)
                    ((RcvrCalModule)theChannel.TransmisionReflection.RcvrCalModule).SerializeRcvrCal();
                else if (SysCtrl.ValleNor == MTEnum.ValleNor.KH_NAV)
                {
                    ((RcvrCalModule)theChannel.TransmisionReflection.RcvrCalModule).SerializeRcvrCal();
                    // On KH_NAV an export also ends troubleshooting mode.
                    if (this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                        this.Diagnostics.TroubleShooting.InTroubleShootingMode = false;
                }

                if (Directory.Exists(workingPath))
                {
                    // The temporary folder is keyed by SysCtrl.Key, so each system instance stages
                    // its files apart.
                    string tempZipDirectory = IntMTConstants.TempZipFiles + SysCtrl.Key;
                    if (!Directory.Exists(tempZipDirectory))
                        Directory.CreateDirectory(tempZipDirectory);
                    // Source and destination lists are paired by index, so every model condition
                    // used in one list has to appear in the same place in the other. Krakatoa
                    // pairs five files; KH_NAV, JAM and SPEAR pair four each.
                    List<string> tempWorkingFiles = new List<string>();//path of source files
                    List<string> tempZipDirectoryFiles = new List<string>();//path of destination files
                    tempWorkingFiles.Add(workingPath + chanNum.ToString() + ".xml");
                    tempWorkingFiles.Add(workingPath + chanNum.ToString() + "Marker.xml");
                    if (m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                        m_ValleNor == MTEnum.ValleNor.KH_NAV ||
                        m_ValleNor == MTEnum.ValleNor.JAM)
                        tempWorkingFiles.Add(workingPath + chanNum.ToString() + "RCVRCal.xml");
                    tempWorkingFiles.Add(workingPath + chanNum.ToString() + "Limit.xml");
                    if (m_ValleNor == MTEnum.ValleNor.SPEAR ||
                        m_ValleNor == MTEnum.ValleNor.Krakatoa)
                        tempWorkingFiles.Add(workingPath + chanNum.ToString() + "RFCalibrator.xml");

                    // Destinations drop the channel name, so the archive holds the same generic
                    // "Ch" file names whichever channel was exported.
                    tempZipDirectoryFiles.Add(tempZipDirectory + "\\" + "Ch.xml");
                    tempZipDirectoryFiles.Add(tempZipDirectory + "\\" + "ChMarker.xml");
                    if (m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                        m_ValleNor == MTEnum.ValleNor.KH_NAV ||
                        m_ValleNor == MTEnum.ValleNor.JAM)
                        tempZipDirectoryFiles.Add(tempZipDirectory + "\\" + "ChRCVRCal.xml");
                    tempZipDirectoryFiles.Add(tempZipDirectory + "\\" + "ChLimit.xml");
                    if (m_ValleNor == MTEnum.ValleNor.SPEAR ||
                        m_ValleNor == MTEnum.ValleNor.Krakatoa)
                        tempZipDirectoryFiles.Add(tempZipDirectory + "\\" + "ChRFCalibrator.xml");

                    for (int index = 0; index < tempWorkingFiles.Count; ++index)
                        SerializerDeserializerFilesHandler.CopyFile(tempWorkingFiles[index], tempZipDirectoryFiles[index]);
                    string[] files = tempZipDirectoryFiles.ToArray();
                    try
                    {
                        ZipWrap.ZipFiles(tempZipDirectory, fullFilePathName, files);
                    }
                    catch (Exception e)
                    {
                        // Any zip failure reaches the caller as a DirectoryNotFound
                        // VNASystemException carrying the original message.
                        throw new VNASystemException(ExceptionEnum.DirectoryNotFound, e.Message, e.Message);
                    }

                }
            }
            catch(VNASystemException vnaEx)
            {
                // VNASystemException reaches the caller; rethrowing it this way resets its
                // stack trace.
                throw vnaEx;
            }
            catch (Exception e)
            {

                // Any other failure is kept in a field and then passed on to the caller.
                m_DummyExceptionBucket = e;
                throw;

            }

        }

        private SystemRippleLimitController systemRippleLimitController;

        /// <summary>
        /// As with SystemLimitController, a value of another type is stored as null.
        /// </summary>
        public ISystemRippleLimitController SystemRippleLimitController
        {
            set { systemRippleLimitController = value as SystemRippleLimitController; }
            get { return systemRippleLimitController; }
        }

        /// <summary>
        /// Runs the IF digitizer's status checks on the PAL board; the results are read back
        /// through Pal.IFDigitizerStatusCheckResult.
        /// </summary>
        internal void PerformIFDigitizerStatusCheck()
        {
            Pal.PerformIFDigitizerStatusCheck();
        }
    }
}
