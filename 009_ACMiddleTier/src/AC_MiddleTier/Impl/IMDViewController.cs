/*
 * Holds the IMD view setups for each channel in two dictionaries, a live one and a define
 * (editing) one, and turns a live setup into channel, sweep, source, power and multiple-source
 * band settings. DoneEditing and SetChannelSettingsWithStopSweep first stop data processing and
 * the sweep through PrepForReconfiguring. SetChannelSettings then runs a fixed order: trigger
 * types, IFBWs, tone delta with spur reduction, source states, band building, an optional merge
 * with the user's first band, and mode-specific frequency, point and power settings. Tone
 * validation turns invalid channels off and records a message that
 * LastConfigureAndValidateSetupResult returns. Power buffers are shared by all channels and are
 * resized under a static lock, while warnings reach listeners through two events whose accessors
 * swap delegates with compare-exchange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Threading;

using AC_Ham;
using RalleRa;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_IntCommonInterfaces;



namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implements IIMDViewController for the middle tier. Callers reach the per-channel setups
    /// through IMDViewSetups and DefineIMDViewSetups, both keyed by ChannelEnum. Many methods cast
    /// dictionary values to IMDView or ApplyIMDView, so entries must be of those concrete types or
    /// the casts throw.
    /// </summary>
    [Serializable]
    internal class IMDViewController : IIMDViewController, ISerializable
    {
        /// <summary>
        /// Live setups, one per channel. These are what SetChannelSettings applies to the hardware
        /// and what ValidateToneSettingForAllChannels iterates. The dictionary starts empty and is
        /// filled from outside, either through IMDViewSetups or through its internal setter.
        /// </summary>
        private IDictionary<ChannelEnum, IIMDView> setup;
        /// <summary>
        /// Editing copies, one per channel. DoneEditing clones the define copy into the live setup,
        /// and RevertBack clones the live setup back into the define copy, which discards pending
        /// edits.
        /// </summary>
        private IDictionary<ChannelEnum, IIMDView> defineSetup;
        /// <summary>
        /// One buffer set per tone or product index. It is shared by every channel and resized by
        /// AllocatePowerValuesAndDUTGain for whichever channel was allocated last. It is exposed as
        /// DUTIMPowerValues.
        /// </summary>
        private IIMDViewDataCollection imdPowerDataCollection;

        /// <summary>
        /// Static lock shared by all instances. The getter recreates it if it is null.
        /// </summary>
        [NonSerialized]
        private static Object dutIMPowerSynchObject = new Object();
        /// <summary>
        /// The lock object that AllocatePowerValuesAndDUTGain hands to TimedLock. Because the field
        /// is static, buffer resizing is serialized across every controller instance and not just
        /// within this one.
        /// </summary>
        internal Object DUTIMPowerSynchObj
        {
            get
            {
                if (null == dutIMPowerSynchObject)
                {
                    dutIMPowerSynchObject = new Object();
                }
                return dutIMPowerSynchObject;
            }
        }
        /// <summary>
        /// Backing field for DisplayIMDMessage. ValidateToneSettingForAllChannels sets it to true
        /// when any channel fails, and SetToDefault() or the public setter clear it.
        /// </summary>
        bool displayMessage;
        /// <summary>
        /// The last invalid-tone message, read through LastConfigureAndValidateSetupResult. Code
        /// here writes it only when tones are found invalid and never clears it, so it keeps the
        /// last failure text.
        /// </summary>
        string lastConfigureAndValidate;

        int sweepCntTrigger;
        public int SweepCntTrigger
        {
            get { return sweepCntTrigger; }
            set { sweepCntTrigger = value; }
        }
        /// <summary>
        /// The channel whose point count the shared power buffers were last sized for. It starts as
        /// channelName_notset, so the first call to AllocatePowerValuesAndDUTGain for any real
        /// channel always resizes.
        /// </summary>
        ChannelEnum lastAllocatePowerChannel = ChannelEnum.channelName_notset;
        #region events
        /// <summary>
        /// Backing delegate for IMDWarningMessageEvevnt. It is raised with a warning type and a
        /// channel when a trigger type is forced to Hold, when a modular setup is replaced, or when
        /// merging with the user bands fails.
        /// </summary>
        [NonSerialized]
        private EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> IMDWarning;
        /// <summary>
        /// The remove accessor repeats the add loop but uses Delegate.Remove, so both directions
        /// tolerate concurrent subscribers without a lock.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> IMDWarningMessageEvevnt
        {
            // Lock-free add: retries the compare-exchange until no other thread has changed the
            // delegate in between.
            add
            {
                // Snapshot of the current delegate. When another thread changes the field, the
                // value CompareExchange returns becomes the new snapshot and the loop tries again
                // with it.
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> initialHandler = IMDWarning;
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> newHandler;
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> previousHandler;
                do
                {
                    newHandler = initialHandler;
                    previousHandler = initialHandler;
                    // Delegates are immutable, so a new combined delegate is built and the field
                    // is only ever replaced, never changed in place. Readers that hold the old
                    // delegate therefore keep a consistent invocation list.
                    newHandler = (EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>)Delegate.Combine(newHandler, value);
                    // Stores newHandler only if the field still equals previousHandler. The return
                    // value is what the field held before the call, so when it equals
                    // previousHandler the write succeeded and the loop ends.
                    initialHandler = System.Threading.Interlocked.CompareExchange<EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>>(ref IMDWarning, newHandler, previousHandler);
                } while (initialHandler != previousHandler);
            }
            remove
            {
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> initialHandler = IMDWarning;
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> newHandler;
                EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>> previousHandler;
                do
                {
                    newHandler = initialHandler;
                    previousHandler = initialHandler;
                    // Delegate.Remove gives null when the last handler is removed. The null checks
                    // before each raise in this class depend on that.
                    newHandler = (EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>)Delegate.Remove(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>>(ref IMDWarning, newHandler, previousHandler);
                } while (initialHandler != previousHandler);
            }
        }


        /// <summary>
        /// Backing delegate for DisplayIMDMessagEvent. It is raised only from
        /// ValidateToneSettingForAllChannels during power-up, and it carries the current
        /// DisplayIMDMessage value.
        /// </summary>
        [NonSerialized]
        private EventHandler<OneParamEventArg<bool>> displayIMDMessageHandler;
        /// <summary>
        /// Uses the same compare-exchange add and remove loops as IMDWarningMessageEvevnt, applied
        /// to displayIMDMessageHandler.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> DisplayIMDMessagEvent
        {
            add
            {
                EventHandler<OneParamEventArg<bool>> initialHandler = displayIMDMessageHandler;
                EventHandler<OneParamEventArg<bool>> newHandler;
                EventHandler<OneParamEventArg<bool>> previousHandler;
                do
                {
                    newHandler = initialHandler;
                    previousHandler = initialHandler;
                    newHandler = (EventHandler<OneParamEventArg<bool>>)Delegate.Combine(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<bool>>>(ref displayIMDMessageHandler, newHandler, previousHandler);
                } while (initialHandler != previousHandler);
            }
            remove
            {
                EventHandler<OneParamEventArg<bool>> initialHandler = displayIMDMessageHandler;
                EventHandler<OneParamEventArg<bool>> newHandler;
                EventHandler<OneParamEventArg<bool>> previousHandler;
                do
                {
                    newHandler = initialHandler;
                    previousHandler = initialHandler;
                    newHandler = (EventHandler<OneParamEventArg<bool>>)Delegate.Remove(newHandler, value);
                    initialHandler = System.Threading.Interlocked.CompareExchange<EventHandler<OneParamEventArg<bool>>>(ref displayIMDMessageHandler, newHandler, previousHandler);
                } while (initialHandler != previousHandler);
            }
        }
        #endregion

        #region constructors and serializing
        /// <summary>
        /// Creates empty live and define dictionaries and the shared power buffer collection.
        /// Channel entries are added later from outside. A failure during construction is only
        /// written to the event log, which leaves the fields null.
        /// </summary>
        public IMDViewController()
        {
            try
            {
                setup = new Dictionary<ChannelEnum, IIMDView>();
                defineSetup = new Dictionary<ChannelEnum, IIMDView>();
                imdPowerDataCollection = new IMDViewDataCollection();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("error in Constructor of IMDViewController.", e);
            }
        }
        protected IMDViewController(SerializationInfo info, StreamingContext context)
        {
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        internal void InitializeFromClone(IMDViewController clone)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region set defaults
        /// <summary>
        /// Resets every live setup and every define setup, casting each one to IMDView, then clears
        /// the display flag. Any exception, including a failed cast, is swallowed, so the entries
        /// after the failing one stay unreset and the flag stays as it was.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                foreach (KeyValuePair<ChannelEnum, IIMDView> pair in setup)
                {
                    ((IMDView)pair.Value).SetToDefault();
                }
                foreach (KeyValuePair<ChannelEnum, IIMDView> pair in defineSetup)
                {
                    ((IMDView)pair.Value).SetToDefault();
                }
                displayMessage = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resets one channel in both dictionaries. A missing key throws inside the try and is
        /// swallowed. If only the define entry is missing, the live entry has already been reset by
        /// then.
        /// </summary>
        internal void SetToDefault(ChannelEnum ch)
        {
            try
            {
                ((IMDView)IMDViewSetups[ch]).SetToDefault();
                ((IMDView)DefineIMDViewSetups[ch]).SetToDefault();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// The setter is internal, so only middle-tier code can swap the whole dictionary. Every
        /// lookup by channel in this class assumes the key is present.
        /// </summary>
        public IDictionary<ChannelEnum, IIMDView> IMDViewSetups
        {
            get { return setup; }
            internal set { setup = value; }
        }
        public IDictionary<ChannelEnum, IIMDView> DefineIMDViewSetups
        {
            get { return defineSetup; }
            internal set { defineSetup = value; }
        }
        #endregion

        #region get effective port power



        /// <summary>
        /// Calculates the effective port power for an IMD control channel.  
        /// </summary>
        /// <param name="toneSource">The IMD tone source to be used in the calculation.</param>
        /// <param name="sourcePower">The power value to be used in the calculation.</param>
        /// <param name="srcAtten">The value of the custom attenuator setting to be used for the calculation.</param>
        /// <param name="sweepType">The sweep type to be used for the calculation.</param>
        /// <param name="channelNumber">The IMD channel number to use in the calculation.</param>
        /// <param name="useCondorPower">The flag which determines if the Condor power is to be used in the calculation instead of the custom power specified in the other parameters.</param>
        /// <returns>The calculated effective port power value.</returns>
        public float GetEffectivePortPower(IMDToneSource toneSource, float sourcePower, int srcAtten, SweepTypeEnum sweepType, ChannelEnum channelNumber, bool useCondorPower)
        {
            // A direct pass-through to IMDHelperFunctions with the same arguments. No controller
            // state is read, so the result depends only on the parameters and on whatever state
            // the helper reads itself.
            return IMDHelperFunctions.GetEffectiveSinglePortPower(toneSource, sourcePower, srcAtten, sweepType, channelNumber, useCondorPower);
        }
        #endregion

        #region SendStopSweep
        /// <summary>
        /// Asks the DSP channel whose index equals the channel's integer value to stop with
        /// FNC_STOP_SWEEP_NICELY. PrepForReconfiguring calls it last, after data processing is off.
        /// </summary>
        private void SendStopSweep(ChannelEnum ch)
        {
            DspChannelToUse(ch).Execute.Stop(DspConst.STOP_FUNCTION.FNC_STOP_SWEEP_NICELY);
        }

        /// <summary>
        /// Maps the channel enum to a DSP channel by casting it to int and looking it up in the
        /// hardware abstraction singleton's channel collection.
        /// </summary>
        internal IDspChannel DspChannelToUse(ChannelEnum ch)
        {
            return HardwareAbstractionClass.Instance().DspChannelCollection.GetChannel((int)ch);

        }
        #endregion

        #region set process imd data
        /// <summary>
        /// Sets the ProcessIMDData flag on an IMD setup. PrepForReconfiguring uses it with false to
        /// stop IMD data processing before settings change. Exceptions are logged and not rethrown.
        /// </summary>
        internal void SetProcessIMDData(bool val, ApplyIMDView imdCh)
        {
            try
            {
                imdCh.ProcessIMDData = val;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetProcessIMDData.", e);
            }
        }

        /// <summary>
        /// Looks up the live setup for ch, casts it to ApplyIMDView and forwards the call. A
        /// missing key or a failed cast is logged here and not thrown.
        /// </summary>
        internal void SetProcessIMDData(bool val, ChannelEnum ch)
        {
            try
            {
                SetProcessIMDData(val, (ApplyIMDView)IMDViewSetups[ch]);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetProcessIMDData.", e);
            }
        }
        #endregion

        #region done editing
        /// <summary>
        /// Commits the define setup of ch into the live setup. It stops processing and the sweep,
        /// resets the validator spec, carries the live center frequencies over unless under GPIB
        /// remote, forces the define copy on and clones it into the live one.
        /// </summary>
        internal void DoneEditing(ChannelEnum ch, bool turnIMDOn)
        {
            // The lookup and cast happen before the try, so an unknown channel or a wrong setup
            // type throws to the caller instead of being swallowed like the later failures.
            IIMDView imdChtemp = IMDViewSetups[ch];
            IMDView imdCh = (IMDView)imdChtemp;
            try
            {
                PrepForReconfiguring(ch);

                // Resets the IMD validator spec on the channel's active action object before the
                // new setup is cloned in. The channel is indexed by its integer value.
                ActionsCollection.Instance.ChannelActionsList[(int)ch].ActiveAppActionObj.ResetIMDValidatorSpec();

                // Under remote GPIB control the live center frequencies are not copied back into
                // the define setup.
                if (!SystemControl.Instance.GpibInRemote)
                {
                    // Copies the live center start and stop into the define setup before that
                    // setup is cloned back into the live one.
                    DefineIMDViewSetups[ch].SweptFrequency.CenterStartFreqNoCheck = imdCh.SweptFrequency.CenterStartFreq;
                    DefineIMDViewSetups[ch].SweptFrequency.CenterStopFreqNoCheck = imdCh.SweptFrequency.CenterStopFreq;
                }

                DefineIMDViewSetups[ch].IsOn = true;
                // The define copy, now with IsOn forced true, replaces the live setup. The finally
                // block refreshes the UI even if copying fails.
                imdCh.InitializeFromClone(DefineIMDViewSetups[ch]);
            }
            catch (Exception)
            {
            }
            finally
            {
                UpdateChannelInfoAndMarkerAndLimit(ch);
                // Raises the live setup's IsOn event after the UI refresh. Because it is in the
                // finally block, this happens whether the clone succeeded or failed.
                imdCh.FireIsOnEvent();
            }

        }

        /// <summary>
        /// Tells the channel to refresh its channel info and tells its current application about
        /// marker and limit mode changes. The casts assume the concrete Channel and ApplicationBase
        /// types and throw otherwise.
        /// </summary>
        private void UpdateChannelInfoAndMarkerAndLimit(ChannelEnum ch)
        {
            ((Channel)SystemControl.Instance.ChannelCollection[ch]).InformUIToUpdateChannelInfo();
            ((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformMarkerModeChange();
            ((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformLimitModeChange();
        }


        /// <summary>
        /// Prepare for channel reconfiguration
        /// </summary>
        /// <param name="ch">IMDView channel to prep</param>
        private void PrepForReconfiguring(ChannelEnum ch)
        {
            // Data processing is turned off first, so no IMD results are processed while the
            // channel is being changed.
            SetProcessIMDData(false, (ApplyIMDView)IMDViewSetups[ch]);
            // The PC sweep scheduler is paused only when some displayed channel needs it. It is
            // not resumed anywhere in this class.
            if (SystemControl.Instance.AnyDisplayChannelNeedPCSweepController())
            {
                SystemControl.Instance.PCSchedular.Pause();
            }

            // When the setup is in a normalization calibration state, the active action object is
            // told that settings changed before the sweep stops.
            if (((ApplyIMDView)IMDViewSetups[ch]).NormalizationCalModule.InNormalizationCALState)
            {
                AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[ch].ActiveAppActionObj.SettingChanges();
            }
            // The sweep is stopped last, after data processing is off and the scheduler is paused.
            SendStopSweep(ch);
        }



        /// <summary>
        /// A thin pass-through to the helper. SetChannelSettings calls the helper directly instead
        /// of this method.
        /// </summary>
        internal AppConfigType GetAppropriateAppconfigType(ExtModuleCtrlType type)
        {
            return IMDHelperFunctions.GetAppropriateAppconfigType(type);
        }
        /// <summary>
        /// Maps an external module type to its modular receiver config. The seven listed types each
        /// get their own value, and anything else, including NoExtModule, gives None.
        /// SetChannelSettings compares this result with the application's current receiver config
        /// when deciding whether to warn.
        /// </summary>
        internal ModularRcvrConfig GetAppropriateModularRcvrConfig(ExtModuleCtrlType type)
        {
            ModularRcvrConfig ret = ModularRcvrConfig.None;

            switch (type)
            {
                case ExtModuleCtrlType.Condor_CEBand_BB_Insert_Loss_Comp:// K
                    ret = ModularRcvrConfig.IMDViewCondorCEBand;
                    break;


                case ExtModuleCtrlType.QPhantomVH:// V
                    ret = ModularRcvrConfig.IMDViewQPhantomVH;
                    break;
                case ExtModuleCtrlType.QPhantomVM:// W
                    ret = ModularRcvrConfig.IMDViewQPhantomVM;
                    break;
                case ExtModuleCtrlType.QPhantomVL:// X
                    ret = ModularRcvrConfig.IMDViewQPhantomVL;
                    break;
                case ExtModuleCtrlType.QPhantomWJF:// Y
                    ret = ModularRcvrConfig.IMDViewQPhantomWJF;
                    break;

                case ExtModuleCtrlType.Tribrid4511A:// J
                    ret = ModularRcvrConfig.Tribrid4511A;
                    break;
                case ExtModuleCtrlType.Tribrid4511B:// M
                    ret = ModularRcvrConfig.Tribrid4511B;
                    break;

                default:
                    ret = ModularRcvrConfig.None;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns true and sets shiftedDelta when Delta lies within a window around one of the
        /// listed clocks; returns false with shiftedDelta 0 when spurReductionEnable is false. The
        /// window runs from 5*effIFBW below the clock to 5*effIFBW above it.
        /// </summary>
        private bool SystemReferenceSpurReductionNeeded(long effIFBW, long Delta, bool spurReductionEnable, out long shiftedDelta)
        {
            // Cleared first, so callers see 0 on every path that returns false.
            shiftedDelta = 0;
            // Clock-like frequencies checked for spur proximity. The loop tries each in order and
            // returns on the first window hit, so earlier entries take priority.
            long[] MasterClocks = { 10000000, 5000000, 3333333, 2500000 };
            // The loop condition also tests spurReductionEnable, so with reduction off no clock is
            // tried and false is returned at once.
            for (int masterClockCounter = 0; masterClockCounter < MasterClocks.Length && spurReductionEnable; masterClockCounter++)
            {
                // A clock is only considered when effIFBW does not exceed it, so a large IFBW
                // skips the smaller clocks.
                if (effIFBW <= MasterClocks[masterClockCounter])
                {
                    // Example: clock 10000000, effIFBW 1000. Delta from 9995000 up to (not
                    // including) 10001000 shifts to 9999000.
                    if (Delta >= MasterClocks[masterClockCounter] - 5 * effIFBW && Delta < MasterClocks[masterClockCounter] + effIFBW)
                    {
                        shiftedDelta = MasterClocks[masterClockCounter] - effIFBW;
                        return true;
                    }
                    else if (Delta >= MasterClocks[masterClockCounter] + effIFBW && Delta <= MasterClocks[masterClockCounter] + 5 * effIFBW)
                    {
                        // Upper side of the window: Delta from the clock plus effIFBW up to the
                        // clock plus 5*effIFBW, inclusive. Example: clock 5000000 and effIFBW 1000
                        // with Delta 5003000 misses the lower test and sets shiftedDelta to
                        // 5001000.
                        shiftedDelta = MasterClocks[masterClockCounter] + effIFBW;
                        return true;
                    }
                }
            }
            // No window matched or spur reduction is off. shiftedDelta stays 0, and the caller
            // falls back to the displayed delta.
            return false;
        }

        /// <summary>
        /// Derives the tone delta actually swept (MainToneDelta) from the displayed one
        /// (MainToneDeltaOnDisplay). The displayed value is kept unless spur reduction shifts it,
        /// and the result is copied to CounterIMDView when present.
        /// </summary>
        internal void UpdateMainToneDeltaVariables(ApplyIMDView imdCh)
        {

            long shiftedDelta = 0;
            long effIFBW = 0;
            // Starts at 1 so the division below is by 1 when averaging is off.
            long averageFacter = 1;
            bool includeLowestSecondOrder = false;
            // The channel's minimum allowed frequency, used only in swept-frequency mode to raise
            // a displayed delta that is too small.
            long minFreq = (long)SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].MinFreqAllow;

            // Receiver locations follow from the configured responses. They decide whether the
            // lowest second-order product is measured.
            SortedSet<ReceiverSweepLocation> receiverLocations = IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(imdCh.ResponseSetups);
            includeLowestSecondOrder = IMDHelperFunctions.IsLowestSecondOrderIncluded(receiverLocations);

            // The averaging factor is read from the channel's transmission/reflection application,
            // and only while averaging is on there.
            if (((IApplication)SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].TransmisionReflection).Averaging.AveragingIsOn)
            {
                averageFacter = ((IApplication)SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].TransmisionReflection).Averaging.AveragingFactor;
            }

            // With averaging on, the IFBW used for the spur windows shrinks by the averaging
            // factor. Example: ProductIFBW 1000 with factor 10 gives 100. An averaging factor of 0
            // would throw a divide-by-zero here.
            effIFBW = imdCh.ProductIFBW / averageFacter;

            // Each mode reads and writes its own view: spectrum view uses SpectrumView, and both
            // swept modes use SweptFrequency. DeltaShifted records whether a shift happened, and
            // SetChannelSettings later copies the chosen MainToneDelta into the helper offset.
            switch (imdCh.SweepMode)
            {
                case IMDSweepModeEnum.SweepSpectrum_SpectrumView:
                    imdCh.ConfigurationHelper.DeltaShifted = SystemReferenceSpurReductionNeeded(effIFBW, imdCh.SpectrumView.MainToneDeltaOnDisplay, imdCh.EnableSpurReduction, out shiftedDelta);
                    if (imdCh.ConfigurationHelper.DeltaShifted)
                    {
                        imdCh.SpectrumView.MainToneDelta = shiftedDelta;
                    }
                    else
                    {
                        imdCh.SpectrumView.MainToneDelta = imdCh.SpectrumView.MainToneDeltaOnDisplay;
                    }

                    if (null != imdCh.CounterIMDView)
                    {
                        // A counter view, when present, gets the same delta, so both views sweep
                        // with the same spacing.
                        imdCh.CounterIMDView.SpectrumView.MainToneDelta = imdCh.SpectrumView.MainToneDelta;
                    }
                    break;
                case IMDSweepModeEnum.SweepFrequency_SweptFrequency:
                    // When the lowest second-order product is measured, the displayed delta is
                    // raised to the channel minimum frequency, because that product sits at the
                    // tone spacing. This changes the user-visible value, not just the swept one.
                    if (includeLowestSecondOrder && imdCh.SweptFrequency.MainToneDeltaOnDisplay < minFreq)
                    {
                        imdCh.SweptFrequency.MainToneDeltaOnDisplay = minFreq;
                    }
                    {
                        imdCh.ConfigurationHelper.DeltaShifted = SystemReferenceSpurReductionNeeded(effIFBW, imdCh.SweptFrequency.MainToneDeltaOnDisplay, imdCh.EnableSpurReduction, out shiftedDelta);
                        if (imdCh.ConfigurationHelper.DeltaShifted)
                        {
                            imdCh.SweptFrequency.MainToneDelta = shiftedDelta;
                        }
                        else
                        {
                            imdCh.SweptFrequency.MainToneDelta = imdCh.SweptFrequency.MainToneDeltaOnDisplay;
                        }

                        if (null != imdCh.CounterIMDView)
                        {
                            imdCh.CounterIMDView.SweptFrequency.MainToneDelta = imdCh.SweptFrequency.MainToneDelta;
                        }
                    }
                    break;
                // SweepSpectrum_SweptFrequency and any unlisted mode use the swept-frequency view
                // but skip the minimum-frequency raise.
                case IMDSweepModeEnum.SweepSpectrum_SweptFrequency:
                default:
                    imdCh.ConfigurationHelper.DeltaShifted = SystemReferenceSpurReductionNeeded(effIFBW, imdCh.SweptFrequency.MainToneDeltaOnDisplay, imdCh.EnableSpurReduction, out shiftedDelta);
                    if (imdCh.ConfigurationHelper.DeltaShifted)
                    {
                        imdCh.SweptFrequency.MainToneDelta = shiftedDelta;
                    }
                    else
                    {
                        imdCh.SweptFrequency.MainToneDelta = imdCh.SweptFrequency.MainToneDeltaOnDisplay;
                    }

                    if (null != imdCh.CounterIMDView)
                    {
                        imdCh.CounterIMDView.SweptFrequency.MainToneDelta = imdCh.SweptFrequency.MainToneDelta;
                    }
                    break;
            }

        }

        /// <summary>
        /// Forces a manual trigger type of SweepTrigger or ContinuousSweep to Hold. The change
        /// happens whatever the trigger mode is, but the warning is raised only when Manual is the
        /// active mode. Hold and any other type are left alone.
        /// </summary>
        private void UpdateManualTriggerType(ChannelEnum ch)
        {
            if (SystemControl.Instance.Trigger.ManualTriggerType == TriggerType.SweepTrigger ||
                SystemControl.Instance.Trigger.ManualTriggerType == TriggerType.ContinuousSweep)
            {
                SystemControl.Instance.Trigger.ManualTriggerType = TriggerType.Hold;
                if (SystemControl.Instance.Trigger.TriggerMode == TriggerMode.Manual)
                {
                    if (null != IMDWarning)
                    {
                        IMDWarning(this, new TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>(IMDDisplayWarningMessageType.TriggerTypeSwitched, ch));
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same rule as UpdateManualTriggerType to the GPIB trigger type, and warns
        /// only when Gpib is the active trigger mode.
        /// </summary>
        private void UpdateGPIBTriggerType(ChannelEnum ch)
        {
            if (SystemControl.Instance.Trigger.GPIBTriggerType == TriggerType.SweepTrigger ||
                SystemControl.Instance.Trigger.GPIBTriggerType == TriggerType.ContinuousSweep)
            {
                SystemControl.Instance.Trigger.GPIBTriggerType = TriggerType.Hold;
                if (SystemControl.Instance.Trigger.TriggerMode == TriggerMode.Gpib)
                {
                    if (null != IMDWarning)
                    {
                        IMDWarning(this, new TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>(IMDDisplayWarningMessageType.TriggerTypeSwitched, ch));
                    }
                }
            }
        }
        /// <summary>
        /// Applies the same rule to the external trigger type, and warns only when External is the
        /// active trigger mode.
        /// </summary>
        private void UpdateExternalTriggerType(ChannelEnum ch)
        {
            if (SystemControl.Instance.Trigger.ExternalTriggerType == TriggerType.SweepTrigger ||
                SystemControl.Instance.Trigger.ExternalTriggerType == TriggerType.ContinuousSweep)
            {
                SystemControl.Instance.Trigger.ExternalTriggerType = TriggerType.Hold;
                if (SystemControl.Instance.Trigger.TriggerMode == TriggerMode.External)
                {
                    if (null != IMDWarning)
                    {
                        IMDWarning(this, new TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>(IMDDisplayWarningMessageType.TriggerTypeSwitched, ch));
                    }
                }
            }
        }


        /// <summary>
        /// Validates every channel and keeps only the last tone exception. Any failure sets
        /// DisplayIMDMessage, but the message event is raised only at power-up.
        /// </summary>
        internal void ValidateToneSettingForAllChannels(bool querySrc, bool isPowerUp)
        {
            // Keeps only the most recent VNAArgumentException, because earlier ones are
            // overwritten. Below, it matters only whether any channel failed.
            VNAArgumentException ex = null;
            try
            {

                // Refreshing the external source list first lets the per-channel checks below skip
                // their own queries (querySrc false).
                if (querySrc) IMDHelperFunctions.RefreshExtSrcs();

                // Every channel is checked even after a failure, so each invalid channel is turned
                // off by ValidateToneSetting in this one pass.
                foreach (KeyValuePair<ChannelEnum, IIMDView> pair in setup)
                {
                    try
                    {
                        // querySrc is false here because the external sources were already
                        // refreshed above when the caller asked for it.
                        ValidateToneSetting(pair.Key, false);
                    }
                    catch (VNAArgumentException ve)
                    {
                        ex = ve;
                    }
                }

                if (null != ex)
                {
                    // Sets the shared display flag and the fixed message. The flag stays set until
                    // SetToDefault() or the setter clears it.
                    DisplayIMDMessage = true;
                    lastConfigureAndValidate = "There is an invalid tone configurations for IMDView and IMDView is turned off.  If external synthesizers are in use, ensure that they are turned on and connected.";

                    if (isPowerUp && null != displayIMDMessageHandler)
                    {
                        // Passes displayMessage, which is true at this point because it was set
                        // just above.
                        displayIMDMessageHandler(this, new OneParamEventArg<bool>(displayMessage));
                    }
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ValidateToneSettingForAllChannels.", e);
            }
        }

        /// <summary>
        /// Turns the channel off and throws VNAArgumentException when its tones are invalid. Other
        /// exceptions are only logged. Channels that are off are not checked.
        /// </summary>
        internal void ValidateToneSetting(ChannelEnum chan, bool querySrc)
        {
            try
            {
                // Only channels that are on are validated. A channel that is already off is
                // neither turned off again nor reported.
                if (IMDViewSetups[chan].IsOn)
                {
                    IIMDView imd = IMDViewSetups[chan];

                    // This initial value is replaced at once by the ValidateTones result.
                    MTEnum.IMDStatus rc = MTEnum.IMDStatus.CONDOR_SYNTH_INVALID_SETUP_RESULT;

                    // Validate source tones.
                    rc = ValidateTones(imd, imd.Tone1Source, imd.Tone2Source, querySrc);

                    // ValidateTones returns either 0 or this single flag, so an equality test is
                    // enough here.
                    if (rc == MTEnum.IMDStatus.COMPATIBLE_TONES_ERROR)
                    {
                        // The channel is turned off before the throw, so it stays off even though
                        // the caller sees only the exception.
                        imd.IsOn = false;
                        MtELWrapper.WriteErrorToServiceLog("IMD Tone Configuration is invalid for  " + imd.ChannelNum.ToString() + ", IMDView is turned off.");
                        lastConfigureAndValidate = "There is an invalid tone configurations for IMDView and IMDView is turned off.  If external synthesizers are in use, ensure that they are turned on and connected.";
                        throw new VNAArgumentException(ExceptionEnum.INVALID_IMDVIEW_TONE_CONFIGURATION, "Invalid Tones Configuration for IMDView.", "Invalid Setup");
                    }

                }
            }
            catch (VNAArgumentException ve)
            {
                throw ve;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ValidateToneSetting.", e);
            }
        }

        /// <summary>
        /// Returns COMPATIBLE_TONES_ERROR when the two tones use the same source, when the tone
        /// sources do not fit the mod-baseband / option-031 / service-mode combination, or when any
        /// external source in use is off. It also appends a message to the channel result text.
        /// </summary>
        internal MTEnum.IMDStatus ValidateTones(IIMDView imdCh, IMDToneSource ToneSrc1, IMDToneSource ToneSrc2, bool querySrc)
        {

            // Status flags are OR-combined; 0 means the tones are compatible.
            MTEnum.IMDStatus rc = 0; ;
            // Whether option 031 is present decides which tone-source combinations are allowed
            // below.
            bool testSetHasModOption = SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031;
            bool isExtSrc1 = IMDHelperFunctions.IsToneSrcAnExternalSrc(ToneSrc1);
            bool isExtSrc2 = IMDHelperFunctions.IsToneSrcAnExternalSrc(ToneSrc2);

            // On request, all external sources are queried before their IsOn state is read below,
            // but only when a tone uses an external source.
            if (querySrc)
                if (isExtSrc1 || isExtSrc2) ((ExternalSrcCollection)SystemControl.Instance.ExternalSrcs).QueryAllSources(false, false);

            bool serviceMode = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;

            // Maps each tone choice to its IMDSource, so the two tones can be compared for sharing
            // a source.
            IMDSource tonesrc1 = IMDHelperFunctions.GetIMDSourceOfTone(ToneSrc1);
            IMDSource tonesrc2 = IMDHelperFunctions.GetIMDSourceOfTone(ToneSrc2);
            // The mod baseband state of the channel's current application selects the stricter
            // rule set below.
            IApplication app = SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].CurrentApplication;
            bool invalidTone = false;



            // In mod baseband without service mode, option 031 requires one tone on an external
            // source, and without 031 one tone must be on internal source 1.
            if (app.IsInModBB)
            {
                bool inservicemode = SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
                // Example: in mod baseband, not in service mode, with option 031, tone 1 on
                // Internal1 and tone 2 on any other non-External source. Neither tone is External,
                // so the second clause holds and the tones are invalid.
                if (
                    (tonesrc1 == tonesrc2) ||
                    ((!inservicemode) && (testSetHasModOption) && (tonesrc1 != IMDSource.External) && (tonesrc2 != IMDSource.External)) ||
                    ((!inservicemode) && (!testSetHasModOption) && (tonesrc1 != IMDSource.Internal1) && (tonesrc2 != IMDSource.Internal1)) ||
                    ((!testSetHasModOption) && (!isExtSrc1 || !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc1)].IsOn) && (!isExtSrc2 || !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc2)].IsOn))
                    )
                {
                    invalidTone = true;
                }
            }
            else if (tonesrc1 == tonesrc2 || !testSetHasModOption && (!isExtSrc1 || !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc1)].IsOn) && (!isExtSrc2 || !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc2)].IsOn))
            {
                // Outside mod baseband, two tones on the same source fail. Without option 031, at
                // least one tone must also be an external source that is switched on.
                invalidTone = true;
            }

            // Applies in every mode: an external tone source that is switched off always
            // invalidates the tones.
            if ((isExtSrc1 && !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc1)].IsOn) ||
                (isExtSrc2 && !SystemControl.Instance.ExternalSrcs[IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(tonesrc2)].IsOn))
            {
                invalidTone = true;
            }
            if (invalidTone)
            {
                // The resource text is appended, not assigned, so repeated failed validations add
                // to the channel's result text.
                imdCh.LastConfigureAndValidateSetupResult += Properties.Resources.CompatibleTones;
                rc |= MTEnum.IMDStatus.COMPATIBLE_TONES_ERROR;
            }
            return rc;
        }
        #endregion

        #region set channel settings
        /// <summary>
        /// Overload that applies the settings without updating the channel traces.
        /// </summary>
        internal void SetChannelSettingsWithStopSweep(ApplyIMDView imdCh)
        {
            SetChannelSettingsWithStopSweep(imdCh, false);
        }
        /// <summary>
        /// Does nothing when imdCh is null or already inside SetChannelSettings. Otherwise it
        /// revalidates a channel that is on, stops processing and the sweep, applies the settings
        /// and refreshes the UI. Errors are only logged.
        /// </summary>
        internal void SetChannelSettingsWithStopSweep(ApplyIMDView imdCh, bool updateTraceManagement)
        {
            try
            {
                if (imdCh != null && !imdCh.InSettingChannelSettings)
                {
                    if (imdCh.IsOn)
                    {
                        // Runs only for a channel that is on. A channel that is off goes straight
                        // to the stop and reconfigure steps.
                        imdCh.ConfigureAndValidateSetup(false, true, false);
                    }
                    PrepForReconfiguring(imdCh.ChannelNum);
                    SetChannelSettings(imdCh.ChannelNum, imdCh, updateTraceManagement);
                    UpdateChannelInfoAndMarkerAndLimit(imdCh.ChannelNum);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exceptin occured in SetChannelSettingsWithStopSweep.", e);
            }
        }
        /// <summary>
        /// Reentrancy guard: a nested call for the same channel returns at once. The finally block
        /// always clears the flag, even on failure. imdCh must not be null, because later lines
        /// dereference it without a check.
        /// </summary>
        internal void SetChannelSettings(ChannelEnum ch, ApplyIMDView imdCh, bool updateTraceManagement)
        {
            if (imdCh != null)
            {
                if (imdCh.InSettingChannelSettings)
                {
                    return;
                }
                else
                {
                    imdCh.InSettingChannelSettings = true;
                }
            }

            try
            {
                // Marks power buffers for reallocation, because points and tone indexes can change
                // below.
                SetToAllocatePowerValue(ch, true);
                // When the channel is off, only the trace update, the acquisition mode, the DSP
                // reconfiguration and the switching action after this block run.
                if (imdCh.IsOn)
                {
                    // Sweep and continuous trigger types are forced to Hold. A warning is raised
                    // only if the affected trigger source is the active mode.
                    if (imdCh.CreationType == CreationType.Normal)
                    {
                        UpdateManualTriggerType(ch);
                        UpdateGPIBTriggerType(ch);
                        UpdateExternalTriggerType(ch);
                    }

                    // Both IFBWs are re-applied from their current values before the receiver
                    // locations are recomputed from the setup.
                    imdCh.ConfigureMainToneIFBW(imdCh.ActualMainToneIFBW);
                    imdCh.ConfigureProductIFBW(imdCh.ProductIFBW);
                    imdCh.ReceiverSweepLocations = IMDHelperFunctions.GetIMDReceiverLocationsForChannel(imdCh);
                    // The channel application's IFBW follows the main-tone IFBW after it has been
                    // configured.
                    SystemControl.Instance.ChannelCollection[ch].CurrentApplication.IFBWVal = imdCh.MainToneIFBW;

                    AppConfigType appconfigType = AppConfigType.NonModular;
                    try  // to ensure that the UI is consistent if a channel fails creation
                    {
                        // A segment sweep in spectrum view starts from an empty segment table.
                        // SetChannelSettingForSpectrumViewSegmentedSweep clears the table again
                        // and rebuilds it later.
                        if (imdCh.SweepMode == IMDSweepModeEnum.SweepSpectrum_SpectrumView && imdCh.SweepType == SweepTypeEnum.SegmentSweep)
                        {
                            SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.ClearAllSegments();
                        }

                        appconfigType = IMDHelperFunctions.GetAppropriateAppconfigType(imdCh.ExtModuleType);
                        // MixerSTD keeps its app config type so the user's mixer setup survives.
                        // Other types are overwritten, and a warning is raised if a modular setup
                        // with a different receiver config is replaced.
                        if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType != AppConfigType.MixerSTD)
                        {
                            if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType != AppConfigType.NonModular)
                            {
                                if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType != appconfigType
                                    || SystemControl.Instance.ChannelCollection[ch].CurrentApplication.ModularSetup.RcvrConfig != GetAppropriateModularRcvrConfig(imdCh.ExtModuleType))
                                {
                                    if (null != IMDWarning)
                                    {
                                        IMDWarning(this, new TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>(IMDDisplayWarningMessageType.NonModularLostPowerLevelingSettings, ch));
                                    }

                                }
                            }
                            // This is reached for every type except MixerSTD, including
                            // NonModular, so here the application's config type always follows the
                            // module type.
                            SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType = appconfigType;
                        }
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in SetChannelSetting when trying to set sweeptype or appconfig type.", ex);
                    }

                    // Stays None unless the config type is Modular. If the try above failed before
                    // assigning appconfigType, that value is still NonModular.
                    ModularRcvrConfig modularconfigType = ModularRcvrConfig.None;
                    // Default frequency limits are the instrument fudge limits. Modular setups
                    // replace them with the module's limits.
                    double freqLow = SystemControl.Instance.Configuration.LowSrcFreqFudge;
                    double freqHigh = SystemControl.Instance.Configuration.HighSrcFreqFudge;

                    // In a modular setup the low limit takes the module's fudge value and the high
                    // limit takes its HighFreq.
                    if (appconfigType == AppConfigType.Modular)
                    {
                        modularconfigType = GetAppropriateModularRcvrConfig(imdCh.ExtModuleType);
                        freqLow = SystemControl.Instance.ChannelCollection[ch].CurrentApplication.ModularSetup.LowFreqFudge;
                        freqHigh = SystemControl.Instance.ChannelCollection[ch].CurrentApplication.ModularSetup.HighFreq;
                    }


                    // The coupled power state is written only when it differs, so an unchanged
                    // setting causes no property change on the sweep.
                    if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.LinearFrequencySweep.PortPowerCollection.CouplePwrItems != imdCh.ActualCoupledInternalSrcPower)
                    {
                        SystemControl.Instance.ChannelCollection[ch].CurrentApplication.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = imdCh.ActualCoupledInternalSrcPower;
                    }

                    // Must run before the ConfigurationHelper offset is read below, since the
                    // offset takes the possibly shifted MainToneDelta.
                    UpdateMainToneDeltaVariables(imdCh);

                    // The helper's type, receiver config, limits, module type, offset and IFBW
                    // enums are all refreshed together before band building reads them.
                    if (imdCh.ConfigurationHelper != null)
                    {

                        imdCh.ConfigurationHelper.AppConfigType = appconfigType;
                        imdCh.ConfigurationHelper.ModularRcvrConfig = modularconfigType;
                        // The limits are truncated from double to long when they are stored.
                        imdCh.ConfigurationHelper.MinFreq = (long)freqLow;
                        imdCh.ConfigurationHelper.MaxFreq = (long)freqHigh;
                        imdCh.ConfigurationHelper.ExtModuleCtrlType = imdCh.ExtModuleType;

                        // The offset follows the same sweep-mode selection as
                        // UpdateMainToneDeltaVariables, so it takes the delta after any spur
                        // shift.
                        switch (imdCh.SweepMode)
                        {
                            case IMDSweepModeEnum.SweepSpectrum_SpectrumView:
                                imdCh.ConfigurationHelper.Offset = imdCh.SpectrumView.MainToneDelta;
                                break;
                            case IMDSweepModeEnum.SweepFrequency_SweptFrequency:
                                imdCh.ConfigurationHelper.Offset = imdCh.SweptFrequency.MainToneDelta;
                                break;
                            case IMDSweepModeEnum.SweepSpectrum_SweptFrequency:
                            default:
                                imdCh.ConfigurationHelper.Offset = imdCh.SweptFrequency.MainToneDelta;
                                break;
                        }

                        try
                        {
                            IFBWEnum tempIFBWenum = IFBWEnum.IFBW_notset;
                            long tempIFBW = imdCh.MainToneIFBW;
                            // SetIFBW snaps the requested IFBW and returns its enum. The same temp
                            // variables are reused for the product IFBW.
                            imdCh.SetIFBW(tempIFBW, ref tempIFBW, ref tempIFBWenum);
                            imdCh.ConfigurationHelper.MainToneIFBW = tempIFBWenum;
                            tempIFBW = imdCh.ProductIFBW;
                            imdCh.SetIFBW(tempIFBW, ref tempIFBW, ref tempIFBWenum);
                            imdCh.ConfigurationHelper.ProductIFBW = tempIFBWenum;
                        }
                        catch (Exception e)
                        {
                            MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set IFBW for configurationHelper of IMDView.", e);
                        }
                    }

                    // The acquisition mode is configured here with the current tone offset, and
                    // again near the end after the traces may have changed.
                    imdCh.ConfigureOneAcquisitionMode(imdCh.ActiveSweepModeToneOffset);

                    // Bands for the current sweep mode within the frequency limits.
                    // IMDViewMSBandList is rebuilt from them below in one of two ways.
                    List<IMultipleSrcBand> msBands = GetMSBands(imdCh, freqLow, freqHigh);
                    // clear IMDViewMSBandList and rebuild
                    imdCh.IMDViewMSBandList.Clear();
                    // Set to true when divisor ranges for a source must be built by
                    // SetupMSBandForCondorDualSrcOrExternalSrc.
                    bool msBandIsSetup = false;

                    // The equation target defaults to internal source 1. Only an external tone
                    // source changes it below.
                    MSEqnSrc eqnSrc = MSEqnSrc.Internal1;
                    SrcEnum src = SrcEnum.source1;
                    #region external source
                    bool containTone1SetToInt = false;
                    bool containTone2SetToInt = false;
                    // Runs before the multiple-source band setup, because the tone
                    // internal/external source types it stores in ConfigurationHelper drive the
                    // branch below.
                    SetSrcStateAndRFCombiner(ch, imdCh);
                    // The source-specific band split applies only when an external module is
                    // present.
                    if (imdCh.ExtModuleType != ExtModuleCtrlType.NoExtModule)
                    {
                        IntExtSrcTypeEnum intExtSrcTypeTone1 = imdCh.ConfigurationHelper.Tone1IntExtSrcType;
                        IntExtSrcTypeEnum intExtSrcTypeTone2 = imdCh.ConfigurationHelper.Tone2IntExtSrcType;
                        // Modular Option031 and not service mode:
                        // if tone1 is Src1 and tone2 is Src2 or
                        //    tone2 is Src1 and tone1 is Src2
                        // then do nothing
                        if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031 &&
                            !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn &&
                            intExtSrcTypeTone1 == IntExtSrcTypeEnum.IntSrc && intExtSrcTypeTone2 == IntExtSrcTypeEnum.IntSrc)
                        {
                            // Tries both orders. Example: tone 1 on src2 and tone 2 on src1. The
                            // first test on tone 1 fails, the swapped test on tone 2 succeeds, and
                            // then tone 1 is tested for src2.
                            containTone1SetToInt = IMDHelperFunctions.ToneSrcContainsIntSrc1(imdCh.Tone1Source);
                            if (containTone1SetToInt)
                            {
                                containTone2SetToInt = IMDHelperFunctions.ToneSrcContainsIntSrc2(imdCh.Tone2Source);
                            }
                            else
                            {
                                containTone1SetToInt = IMDHelperFunctions.ToneSrcContainsIntSrc1(imdCh.Tone2Source);
                                if (containTone1SetToInt)
                                {
                                    containTone2SetToInt = IMDHelperFunctions.ToneSrcContainsIntSrc2(imdCh.Tone1Source);
                                }
                            }
                            if (containTone1SetToInt)
                            {
                                if (containTone2SetToInt && imdCh.ExtModuleType != ExtModuleCtrlType.NoExtModule)
                                {
                                    eqnSrc = MSEqnSrc.Internal1;
                                    src = SrcEnum.source1;
                                    msBandIsSetup = true;
                                }
                            }
                        }
                        else if (intExtSrcTypeTone1 == IntExtSrcTypeEnum.ExtSrc || intExtSrcTypeTone2 == IntExtSrcTypeEnum.ExtSrc)
                        {
                            // When both tones are external, tone 1 wins: its source sets the
                            // equation target and the source number.
                            if (intExtSrcTypeTone1 == IntExtSrcTypeEnum.ExtSrc)
                            {
                                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdCh.Tone1Source, ref eqnSrc, ref src);
                            }
                            else
                            {
                                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(imdCh.Tone2Source, ref eqnSrc, ref src);
                            }
                            msBandIsSetup = true;
                        }
                    }

                    #endregion

                    // Divisor ranges are built for each band when msBandIsSetup is true. Otherwise
                    // each band becomes its own set, adjusted by SetupCondorBand only when an
                    // external module is present.
                    if (msBandIsSetup)
                    {
                        SetupMSBandForCondorDualSrcOrExternalSrc(imdCh, freqLow, freqHigh, msBands, eqnSrc, src);
                    }
                    else
                    {
                        foreach (IMultipleSrcBand msBand in msBands)
                        {
                            IIMDViewMSBands imdviewMSBands = new IMDViewMSBands();
                            if (imdCh.ExtModuleType != ExtModuleCtrlType.NoExtModule)
                            {
                                IMDHelperFunctions.SetupCondorBand(msBand, imdCh.ExtModuleType, imdCh.ConfigurationHelper.Offset);
                            }
                            imdviewMSBands.MSBand.Add(msBand);
                            imdCh.IMDViewMSBandList.Add(imdviewMSBands);
                        }
                    }
                    // The digital filter equations are derived from the rebuilt band list, so this
                    // step must follow the rebuild.
                    imdCh.MSBandDigFilter = IMDHelperFunctions.GetMSEqnsForEstimatingEffSamplingFreq(imdCh);

                    #region Test combining multiple source bands between IMDView Source specific and user define first source specific
                    // Only in MixerSTD are the IMD equations merged with the user's first band. If
                    // the merge or its validation fails, a warning is raised and the app config is
                    // reset.
                    if (SystemControl.Instance.ChannelCollection[imdCh.ChannelNum].CurrentApplication.AppConfigType == AppConfigType.MixerSTD)
                    {
                        IMDDisplayWarningMessageType warningMessage = IMDDisplayWarningMessageType.NonModularOrDifferentExtModuleLostPowerLevelingSettings;
                        // CombinedMSEquationsValid already holds the source-state result from
                        // SetSrcStateAndRFCombiner. If that result is false, the merge is skipped
                        // and the warning that also mentions the referenced location is chosen.
                        if (imdCh.CombinedMSEquationsValid)
                        {
                            CombineIMDAndUserMSEquations(imdCh);
                        }
                        else
                        {
                            warningMessage = IMDDisplayWarningMessageType.NonModularOrDifferentExtModuleLostPowerLevelingSettingsAndReferencedLocation;
                        }
                        // After a merge, the combined equations get one more validation. A failure
                        // there keeps the first warning type.
                        if (imdCh.CombinedMSEquationsValid) imdCh.CombinedMSEquationsValid = IMDHelperFunctions.ValidateCombinedMSEquations(imdCh);
                        if (!imdCh.CombinedMSEquationsValid)
                        {
                            if (null != IMDWarning)
                            {
                                IMDWarning(this, new TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>(warningMessage, ch));
                            }
                            SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType = appconfigType;
                        }
                    }
                    else imdCh.CombinedMSEquationsValid = false;
                    #endregion

                    #region channel configurations
                    // Assumes at least one band was built. An empty list throws here and is logged
                    // by the outer catch, leaving the channel partly configured.
                    long start = imdCh.IMDViewMSBandList[0].StartFreq;
                    long stop = imdCh.IMDViewMSBandList[0].StopFreq;
                    long sweepStart = start;
                    long sweepStop = stop;

                    switch (imdCh.SweepMode)
                    {
                        case IMDSweepModeEnum.SweepFrequency_SweptFrequency:
                            // In swept-frequency mode the sweep range is the setup's center start
                            // and stop, while start and stop keep the first band's range for the
                            // validator.
                            sweepStart = imdCh.SweptFrequency.CenterStartFreq;
                            sweepStop = imdCh.SweptFrequency.CenterStopFreq;
                            SetPowerSettingForLinearFreqSweepType(ch, imdCh);
                            // The validator may change start and stop through the ref parameters
                            // before they go to AdjustMinMaxFreqs.
                            imdCh.UpdateStartStopCenterFrequencyValidator(ref start, ref stop);
                            imdCh.ConfigureNumPoints(imdCh.ActualNumberOfPoints);
                            break;
                        case IMDSweepModeEnum.SweepSpectrum_SpectrumView:
                            if (imdCh.SweepType == SweepTypeEnum.LinearFrequencySweep)
                            {
                                // A spectrum linear sweep narrows the channel limits through
                                // UpdateMinMaxFrequency, then computes the sweep range from the
                                // narrowed limits.
                                long minFreq = (long)freqLow;
                                long maxFreq = (long)freqHigh;
                                imdCh.UpdateMinMaxFrequency(ref minFreq, ref maxFreq);
                                SetChannelSetttingForSpectrumViewLinearFreq(ch, imdCh, minFreq, maxFreq, ref sweepStart, ref sweepStop);
                            }
                            else if (imdCh.SweepType == SweepTypeEnum.SegmentSweep)
                            {
                                // A segmented spectrum view narrows the first band's range, then
                                // builds its segments centered in that range.
                                imdCh.UpdateMinMaxFrequency(ref start, ref stop);
                                SetChannelSettingForSpectrumViewSegmentedSweep(ch, imdCh, ref start, ref stop);
                            }
                            break;
                        case IMDSweepModeEnum.SweepSpectrum_SweptFrequency:
                        // SweepSpectrum_SweptFrequency adds no mode-specific frequency, point or
                        // power settings here.
                        default:
                            break;
                    }

                    // The sweep type comes from the combined mode-and-type value, not from
                    // imdCh.SweepType alone.
                    SystemControl.Instance.ChannelCollection[ch].CurrentApplication.SweepType = GetAppropriateSweepType(imdCh.SweepModeAndType);

                    // The sweep limits may be clamped here. Afterwards swept-frequency mode only
                    // logs a mismatch and does not revert the clamped values.
                    ActionsCollection.Instance.ChannelActionsList[(int)ch].ActiveAppActionObj.AdjustMinMaxFreqs(start, stop, sweepStart, sweepStop);

                    if (imdCh.SweepMode == IMDSweepModeEnum.SweepFrequency_SweptFrequency)
                    {
                        if (sweepStart != imdCh.SweptFrequency.CenterStartFreq)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error occurs in setting Center Start Frequency. Out Of Range. Source is IMDViewController.cs");
                        }
                        if (sweepStop != imdCh.SweptFrequency.CenterStopFreq)
                        {
                            MtELWrapper.WriteErrorToEventLog("Error occurs in setting Center Stop Frequency. Out Of Range. Source is IMDViewController.cs");
                        }
                    }
                    #endregion
                }
                // The trace update also runs for channels that are off.
                if (updateTraceManagement)
                {
                    imdCh.UpdateChannelTraces();
                }
                // Called again after the possible trace update so the acquisition mode matches the
                // final state, including when the channel is off.
                imdCh.ConfigureOneAcquisitionMode(imdCh.ActiveSweepModeToneOffset);
                // The DSP side is reconfigured for all channels after this channel's settings are
                // applied.
                SystemControl.Instance.ReconfigureSweepMultiChannelAtDSPSide();

                imdCh.SetAppropriateActionWhenSwitching();

                imdCh.InSettingChannelSettings = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettings of IMDViewController.cs", e);
            }
            finally
            {
                if (imdCh != null)
                {
                    imdCh.InSettingChannelSettings = false;
                }
            }

        }


        /// <summary>
        /// Builds one segment per needed tone or product with 5 points each. Main tones use the
        /// main-tone IFBW and products use the product IFBW. Each pass appends a spare segment, so
        /// the trailing extra one is deleted after the loop.
        /// </summary>
        private void SetChannelSettingForSpectrumViewSegmentedSweep(ChannelEnum ch, IMDView imdCh, ref long start, ref long stop)
        {
            try
            {
                // Tone and product indexes needed for the max order and the second-order choice.
                // Each entry becomes one segment.
                List<IMDTonesFreqIdx> neededTonesFreqIdx = IMDHelperFunctions.GetNeededTonesFreqIdxForSpectrumViewSegmented(imdCh.SpectrumView.MaxOrder, imdCh.SpectrumView.IncludeSecondOrder);
                SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.ClearAllSegments();

                // order and productType are overwritten for each index by
                // GetOrderAndLowerOrHigherProducts.
                int order = 1;
                IMDProductType productType = IMDProductType.LowerProduct;
                // Center is computed once from the incoming range, before start and stop are
                // reused as per-segment outputs.
                long center = ((ApplyIMDView)imdCh).GetSpectrumViewCenterFrequency(start, stop);
                long toneDelta = imdCh.SpectrumView.MainToneDelta;

                for (int i = 0; i < neededTonesFreqIdx.Count; i++)
                {
                    IMDHelperFunctions.GetOrderAndLowerOrHigherProducts(neededTonesFreqIdx[i], ref order, ref productType);
                    // start and stop are overwritten here. After the loop, the caller's start and
                    // stop hold the last segment's range, and SetChannelSettings then passes them
                    // to AdjustMinMaxFreqs. With no needed indexes they stay unchanged.
                    IMDHelperFunctions.GetSegmentStartStop(out start, out stop, order, productType, center, toneDelta);

                    // Writes into Segments[i], which must already exist. The AddSegment at the end
                    // of each pass supplies the entry for the next pass.
                    SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[i].StartFreq = start;
                    SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[i].StopFreq = stop;
                    SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[i].NumPoints = 5;
                    if (IMDHelperFunctions.IsMainTone(neededTonesFreqIdx[i]))
                    {
                        SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[i].SegmentIFBW = imdCh.MainToneIFBW;
                    }
                    else
                    {
                        SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[i].SegmentIFBW = imdCh.ProductIFBW;
                    }
                    try
                    {
                        // The tone powers come from entries 0 and 1 of the spectrum view's
                        // ToneSetup, one entry per tone. A power failure is logged and the segment
                        // is still kept.
                        SetPowerSettingsSegmentedSweep(ch, imdCh.Tone1Source, imdCh.SpectrumView.ToneSetup[0].Power, i);
                        SetPowerSettingsSegmentedSweep(ch, imdCh.Tone2Source, imdCh.SpectrumView.ToneSetup[1].Power, i);
                        if (SystemControl.Instance.Configuration.OptionsAvailable.AnyModularOptionsAvail)
                        {
                            SetPowerSettingsAbove54GSegmentedSweep(ch, imdCh.Tone1Source, imdCh.SpectrumView.ToneSetup[0].PowerAbove54GHz, i);
                            SetPowerSettingsAbove54GSegmentedSweep(ch, imdCh.Tone2Source, imdCh.SpectrumView.ToneSetup[1].PowerAbove54GHz, i);
                        }
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in setting power of SetChannelSettings for SpectrumView Segmented Sweep.", e);
                    }
                    SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.AddSegment();

                }
                // Removes the spare segment appended by the final pass, then turns all defined
                // segments on and sets the range to its maximum.
                SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.DeleteSegment();
                SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.TurnOnAllDefineSegments();
                SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.SetRangeToMax();

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettingForSpectrumViewSegmentedSweep.", e);
            }
        }

        /// <summary>
        /// Chooses the point count and sweep range for a spectrum-view linear sweep, writes fStart
        /// and fStop back to the caller, then applies the point count and both tone powers. Errors
        /// are logged only.
        /// </summary>
        private void SetChannelSetttingForSpectrumViewLinearFreq(ChannelEnum ch, ApplyIMDView imdCh, double minFreq, double maxFreq, ref long fStart, ref long fStop)
        {
            try
            {
                IMDResponseIMOrderEnum maxOrder = imdCh.SpectrumView.MaxOrder;
                // The default point count for the max order. It stays in use outside the
                // tone-spacing window below.
                int numPoints = IMDHelperFunctions.GetSpectrumViewLinearFreqDefaultPoint(maxOrder);

                long toneDelta = imdCh.SpectrumView.MainToneDelta;
                // The center comes from the limits the caller already narrowed.
                long center = imdCh.GetSpectrumViewCenterFrequency((long)minFreq, (long)maxFreq);

                // For tone spacing from 1 MHz to 15 MHz, a spur-avoiding point grid of 50 is used.
                // It drops to 45 when any point's ExtMod2 frequency falls within 50 kHz of a
                // primary image. Image positions are offset 24.7 MHz below center ± delta/2.
                if (toneDelta >= 1E6 && toneDelta <= 15E6)
                {
                    // using 50 point, due to the number of extra possible spur.
                    numPoints = IMDHelperFunctions.GetSpectrumViewLinearFreqDefaultPointForPrimaryImageSpurAvoidance(maxOrder, 50);

                    IMDHelperFunctions.GetSpectrumViewLinearSweepStartAndStopForPrimaryImageSpurAvoidance(imdCh.SpectrumView, ref fStart, ref fStop, minFreq, maxFreq);

                    // The first entry of the first band set supplies the ExtMod2 equation. After a
                    // valid merge, the first combined user band is used instead.
                    IMultipleSrcBand multipleSrcBand = imdCh.IMDViewMSBandList[0].MSBand[0];
                    if (imdCh.CombinedMSEquationsValid)
                    {
                        multipleSrcBand = imdCh.IMDViewUserMSBandList[0].MSBand[0];
                    }
                    // One extra element beyond numPoints, marked in the code as a dummy; only
                    // numPoints entries are scanned.
                    double[] freqList = new double[numPoints+1]; //+1 for dummy
                    // Fills freqList with numPoints frequencies across fStart to fStop. The list
                    // is used only for the image-proximity check.
                    IMDHelperFunctions.GenerateFreqListNonCw(numPoints, false, fStart, fStop, freqList);
                    // The image check runs only when the ExtMod2 frequency at fStart is above
                    // 50E6.
                    if (HelperFunctions.GetFreqBaseOnUserEq(multipleSrcBand.MSEquations[MSEqnSrc.ExtMod2][SrcEnum.source1], fStart) > 50E6)
                    {
                        // Example: center 10000000000 and toneDelta 2000000 give a primaryImageLow
                        // of 10000000000 + 1000000 - 24700000 = 9976300000 and a primaryImageHigh
                        // of 9974300000.
                        long primaryImageLow = center + toneDelta / 2 - 24700000;
                        long primaryImageHigh = center - toneDelta / 2 - 24700000;
                        bool potentialCondorIssueNow = false;
                        for (int i = 0; i < numPoints; i++)
                        {
                            long calculatedFreq = (long)HelperFunctions.GetFreqBaseOnUserEq(multipleSrcBand.MSEquations[MSEqnSrc.ExtMod2][SrcEnum.source1], freqList[i]);
                            // Stops at the first point whose ExtMod2 frequency lies within 5E4 of
                            // either image.
                            if (Math.Abs(calculatedFreq - primaryImageLow) < 5E4 || Math.Abs(calculatedFreq - primaryImageHigh) < 5E4)
                            {
                                potentialCondorIssueNow = true;
                                break;
                            }
                        }

                        if (potentialCondorIssueNow)
                        {
                            numPoints = IMDHelperFunctions.GetSpectrumViewLinearFreqDefaultPointForPrimaryImageSpurAvoidance(maxOrder, 45);
                        }
                    }
                }

                else
                {
                    // Outside the window, start and stop come from the standard helper, and the
                    // default point count stays.
                    IMDHelperFunctions.GetSpectrumViewLinearSweepStartAndStop(imdCh.SpectrumView, ref fStart, ref fStop, minFreq, maxFreq);
                }

                // Converted to uint for ConfigureNumPoints. The count is expected to be
                // non-negative.
                uint uiNumofPoints = (uint)numPoints;
                imdCh.ConfigureNumPoints(uiNumofPoints);
                SetPowerSettingForLinearFreqSweepType(ch, imdCh);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettingForSpectrumViewLinearFreq.", e);
            }
        }

        private void SetupMSBandForCondorDualSrc(ApplyIMDView imdCh, double minFreq, double maxFreq, List<IMultipleSrcBand> msBands)
        {
            SetupMSBandForCondorDualSrcOrExternalSrc(imdCh, minFreq, maxFreq, msBands, MSEqnSrc.Internal1, SrcEnum.source1);
        }

        /// <summary>
        /// Splits every band into frequency ranges, each with its own divisor on the given
        /// equation. The ranges follow the module type: a first range with divisor 1 up to the
        /// switched frequency when the minimum is below it, then ranges with divisor 2, 3 and 4 or
        /// 6 up to 80, 110/120 and 125/145 GHz. Modules not listed get no ranges and therefore
        /// empty band sets.
        /// </summary>
        private void SetupMSBandForCondorDualSrcOrExternalSrc(ApplyIMDView imdCh, double minFreq, double maxFreq, List<IMultipleSrcBand> msBands, MSEqnSrc eqnSrc, SrcEnum src)
        {
            // Three parallel lists: entry i is the range from startFreqs[i] to stopFreqs[i] with
            // divisor[i].
            List<long> startFreqs = new List<long>();
            List<long> stopFreqs = new List<long>();
            List<int> divisor = new List<int>();
            long freq5 = (long)minFreq;
            long freq6 = (long)maxFreq;
            // The switched frequency where the divisor-1 range ends and the divisor-2 range
            // begins.
            long Freq7 = (long)SystemControl.Instance.CondorSrcSwitchedFreq;

            switch (imdCh.ExtModuleType)
            {
                case ExtModuleCtrlType.Condor_CEBand_BB_Insert_Loss_Comp: // for CE band options // K
                case ExtModuleCtrlType.QPhantomVH:
                case ExtModuleCtrlType.QPhantomVM:
                    // Example with minFreq 10000000 and a switched frequency of 20000000000 for CE
                    // band: the ranges are 10000000–20000000000 with divisor 1,
                    // 20000000001–80000000000 with 2, 80000000001–120000000000 with 3 and
                    // 120000000001–125000000000 with 4.
                    if (freq5 < Freq7)
                    {
                        startFreqs.Add((long)minFreq);
                        stopFreqs.Add(Freq7);
                        divisor.Add(1);
                        // The next range starts one hertz after the previous one so the ranges do
                        // not overlap. When the minimum is at or above the switched frequency, the
                        // divisor-2 range starts at the minimum.
                        Freq7 = Freq7 + 1;
                    }
                    else
                        Freq7 = freq5;

                    startFreqs.Add(Freq7);
                    stopFreqs.Add(80000000000L);
                    divisor.Add(2);

                    if (imdCh.ExtModuleType == ExtModuleCtrlType.Condor_CEBand_BB_Insert_Loss_Comp)
                    {
                        startFreqs.Add(80000000001L);
                        stopFreqs.Add(120000000000L);
                        divisor.Add(3);

                        startFreqs.Add(120000000001L);
                        stopFreqs.Add(125000000000L);
                        divisor.Add(4);
                    }
                    else
                    {
                        startFreqs.Add(80000000001L);
                        // QPhantomVH/VM end their last range at the channel maximum, while CE band
                        // uses fixed limits.
                        stopFreqs.Add(freq6);
                        divisor.Add(3);
                    }
                    break;
                case ExtModuleCtrlType.QPhantomVL:// X
                case ExtModuleCtrlType.QPhantomWJF://y
                    // VL, WJF and both Tribrid types start the divisor-2 range one hertz above the
                    // switched frequency even when the minimum is higher. The CE band branch
                    // starts it at the minimum instead.
                    if (freq5 < Freq7)
                    {
                        startFreqs.Add(freq5);
                        stopFreqs.Add(Freq7);
                        divisor.Add(1);
                    }

                    startFreqs.Add((long)SystemControl.Instance.CondorSrcSwitchedFreq + 1);
                    stopFreqs.Add(80000000000L);
                    divisor.Add(2);

                    startFreqs.Add(80000000001L);
                    stopFreqs.Add(110000000000L);
                    divisor.Add(3);

                    startFreqs.Add(110000000001L);
                    stopFreqs.Add(145000000000L);
                    divisor.Add(6);
                    break;
                case ExtModuleCtrlType.Tribrid4511A:// J
                case ExtModuleCtrlType.Tribrid4511B://M
                    if (freq5 < Freq7)
                    {
                        startFreqs.Add(freq5);
                        stopFreqs.Add(Freq7);
                        divisor.Add(1);
                    }

                    startFreqs.Add((long)SystemControl.Instance.CondorSrcSwitchedFreq + 1);
                    stopFreqs.Add(80000000000L);
                    divisor.Add(2);

                    startFreqs.Add(80000000001L);
                    stopFreqs.Add(110000000000L);
                    divisor.Add(3);

                    startFreqs.Add(110000000001L);
                    stopFreqs.Add(145000000000L);
                    divisor.Add(6);

                    break;
                default:
                    break;
            }

            // Every incoming band gets the same ranges. Each range copies the band's equations and
            // module controls, then sets only the chosen equation's divisor.
            foreach (IMultipleSrcBand msBand in msBands)
            {
                IIMDViewMSBands imdviewMSBands = new IMDViewMSBands();
                // SetupCondorBand adjusts the source band with the current helper offset before
                // its equations are copied into the ranges.
                IMDHelperFunctions.SetupCondorBand(msBand, imdCh.ExtModuleType, imdCh.ConfigurationHelper.Offset);//excepted mod option combine with CE band option
                for (int i = 0; i < startFreqs.Count; i++)
                {
                    IMultipleSrcBand newMSBand = new BlankMultipleSrcBand();
                    newMSBand.SetEntireBand(startFreqs[i], stopFreqs[i], msBand.MSEquations, imdCh.ExtModuleType,
                        msBand.ModularBBExtModuleCtrl, msBand.ModularMMExtModuleCtrl);
                    newMSBand.MSEquations[eqnSrc][src].Divisor = divisor[i];
                    imdviewMSBands.MSBand.Add(newMSBand);
                }

                // One set per incoming band, in the same order, appended to the list that
                // SetChannelSettings cleared.
                imdCh.IMDViewMSBandList.Add(imdviewMSBands);
            }
        }

        /// <summary>
        /// Applies both tone powers to the linear-sweep port powers. The above-54G powers are
        /// applied only when any modular option is available.
        /// </summary>
        private void SetPowerSettingForLinearFreqSweepType(ChannelEnum ch, IMDView imdCh)
        {
            SetInternalSrcPowerSettingsLinearFreq(ch, imdCh.Tone1Source, imdCh.ActiveSweepModeTone1Power);
            SetInternalSrcPowerSettingsLinearFreq(ch, imdCh.Tone2Source, imdCh.ActiveSweepModeTone2Power);
            if (SystemControl.Instance.Configuration.OptionsAvailable.AnyModularOptionsAvail)
            {
                SetPowerSettingsAbove54GLinearFreq(ch, imdCh.Tone1Source, imdCh.ActiveSweepModeTone1PowerAbove54G);
                SetPowerSettingsAbove54GLinearFreq(ch, imdCh.Tone2Source, imdCh.ActiveSweepModeTone2PowerAbove54G);
            }
        }
        /// <summary>
        /// Set Port Power for Tones using internal sources for swept frequency IMD Sweept Frequency mode
        /// I do not use atten for this function because this gets called continuously after you adjust levels. 
        /// Updating atten continuously causes runaway, and does not allow adjustement
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="toneSrc"></param>
        /// <param name="pwr"></param>
        private void SetInternalSrcPowerSettingsLinearFreq(ChannelEnum ch, IMDToneSource toneSrc, float pwr)
        {
            try
            {

                // The defaults are replaced by the mapping. Only tones that map to Internal1 get a
                // port power, so external tones are skipped.
                MSEqnSrc eqnSrc = MSEqnSrc.Internal1;
                SrcEnum src = SrcEnum.source1;
                PortNumberEnum pnum = PortNumberEnum.Portnotset;
                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(toneSrc, ref eqnSrc, ref src);
                if (eqnSrc == MSEqnSrc.Internal1)
                {
                    // The port depends on option 031, service mode and the channel's current
                    // application.
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSrc, ref pnum, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ch].CurrentApplication);

                    try
                    {
                        // Aux mod ports are addressed as Port99 in the power collection.
                        if (IMDHelperFunctions.IsAuxModPort(toneSrc, pnum, SystemControl.Instance.ChannelCollection[ch].CurrentApplication, ch))
                        {
                            pnum = PortNumberEnum.Port99;
                        }

                        ((IApplication)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[pnum].SourcePower = pwr;
                    }

                    catch (VNAArgumentException e)
                    {
                        // A port whose power cannot be adjusted is skipped silently. Any other
                        // error is logged by the outer catch.
                        if (e.ErrorCode!=ExceptionEnum.NON_ADJUSTABLE_PORT_POWER)
                        {
                            throw e;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in setting power of SetPowerSettingsLinearFreq.", e);
            }
        }
        /// <summary>
        /// Uses the same mapping and error rules as SetInternalSrcPowerSettingsLinearFreq, but
        /// writes SourcePowerAbove54G.
        /// </summary>
        private void SetPowerSettingsAbove54GLinearFreq(ChannelEnum ch, IMDToneSource toneSrc, float pwr)
        {
            try
            {

                MSEqnSrc eqnSrc = MSEqnSrc.Internal1;
                SrcEnum src = SrcEnum.source1;
                PortNumberEnum pnum = PortNumberEnum.Portnotset;
                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(toneSrc, ref eqnSrc, ref src);
                if (eqnSrc == MSEqnSrc.Internal1)
                {
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSrc, ref pnum, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ch].CurrentApplication);

                    try
                    {
                        if (IMDHelperFunctions.IsAuxModPort(toneSrc, pnum, SystemControl.Instance.ChannelCollection[ch].CurrentApplication, ch))
                        {
                            pnum = PortNumberEnum.Port99;
                        }
                        ((IApplication)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[pnum].SourcePowerAbove54G = pwr;
                    }

                    catch (VNAArgumentException e)
                    {
                        if (e.ErrorCode != ExceptionEnum.NON_ADJUSTABLE_PORT_POWER)
                        {
                            throw e;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in setting power of SetPowerSettingsLinearFreq.", e);
            }
        }

        /// <summary>
        /// Segment variant: writes the tone power into the power collection of the segment at
        /// index, on the tone's internal port. Tones that do not map to Internal1 are skipped.
        /// </summary>
        private void SetPowerSettingsSegmentedSweep(ChannelEnum ch, IMDToneSource toneSrc, float pwr, int index)
        {
            try
            {
                
                MSEqnSrc eqnSrc = MSEqnSrc.Internal1;
                SrcEnum src = SrcEnum.source1;
                PortNumberEnum pnum = PortNumberEnum.Portnotset;
                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(toneSrc, ref eqnSrc, ref src);
                if (eqnSrc == MSEqnSrc.Internal1)
                {
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSrc, ref pnum, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ch].CurrentApplication);
                    try
                    {
                        // Without service mode, the option-031 second tone's Port2 power is stored
                        // under Port1 in segment power collections. The linear sweep methods do
                        // not remap it this way.
                        if (toneSrc == IMDToneSource.Port2_8753_Option031 &&
                            !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn &&
                            pnum == PortNumberEnum.Port2)
                        {
                            pnum = PortNumberEnum.Port1;
                        }

                        if (IMDHelperFunctions.IsAuxModPort(toneSrc, pnum, SystemControl.Instance.ChannelCollection[ch].CurrentApplication, ch))
                        {
                            pnum = PortNumberEnum.Port99;
                        }
                        SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[index].PowerCollections[pnum].SrcPower = pwr;

                    }
                    catch (VNAArgumentException e)
                    {
                        if (e.ErrorCode != ExceptionEnum.NON_ADJUSTABLE_PORT_POWER)
                        {
                            throw e;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in setting power of SetPowerSettingsSegmentedSweep.", e);
            }
        }
        /// <summary>
        /// Above-54G segment variant. It does not apply the option-031 Port2 remap.
        /// </summary>
        private void SetPowerSettingsAbove54GSegmentedSweep(ChannelEnum ch, IMDToneSource toneSrc, float pwr, int index)
        {
            try
            {
                
                MSEqnSrc eqnSrc = MSEqnSrc.Internal1;
                SrcEnum src = SrcEnum.source1;
                PortNumberEnum pnum = PortNumberEnum.Portnotset;
                IMDHelperFunctions.GetMSEqnSrcAndSrcNumBaseOnToneSrc(toneSrc, ref eqnSrc, ref src);
                if (eqnSrc == MSEqnSrc.Internal1)
                {
                    IMDHelperFunctions.GetPortNumberBasedOnInternalToneSrc(toneSrc, ref pnum, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn, SystemControl.Instance.ChannelCollection[ch].CurrentApplication);
                    try
                    {
                        if (IMDHelperFunctions.IsAuxModPort(toneSrc, pnum, SystemControl.Instance.ChannelCollection[ch].CurrentApplication, ch))
                        {
                            pnum = PortNumberEnum.Port99;
                        }
                        SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.LinearSegmentedSweep.FreqBased.Segments[index].PowerCollections[pnum].SrcPowerAbove54G = pwr;
                    }
                    catch (VNAArgumentException e)
                    {
                        if (e.ErrorCode != ExceptionEnum.NON_ADJUSTABLE_PORT_POWER)
                        {
                            throw e;
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in setting power of SetPowerSettingsSegmentedSweep.", e);
            }
        }


        /// <summary>
        /// Turns on the internal sources the tones use and sets the RF combiner only when source 2
        /// is used, option 032 is present and a tone is the option-031 Port2 source. It then
        /// activates external tone sources at their power.
        /// </summary>
        private void SetSrcStateAndRFCombiner(ChannelEnum ch, ApplyIMDView imdCh)
        {
            try
            {
                bool isValid = false;
                bool setToExt = false;
                // The helper's internal and external source states are reinitialized, then rebuilt
                // from the two tones.
                imdCh.ConfigurationHelper.InitializeInternalExternalSrcState();
                // Source 1 is always set. Source 2 is set only when the helper has an entry for it
                // after reinitialization.
                SetInternalSrcState(ch, imdCh, IntSrcEnum.src1);
                // Keeps the src1 validity result so the src2 check cannot overwrite a failure;
                // both must pass.
                isValid = imdCh.CombinedMSEquationsValid;
                if (imdCh.ConfigurationHelper.IntSrcState.ContainsKey(IntSrcEnum.src2))
                {
                    SetInternalSrcState(ch, imdCh, IntSrcEnum.src2);
                    imdCh.CombinedMSEquationsValid = (imdCh.CombinedMSEquationsValid && isValid);
                    if (SystemControl.Instance.Configuration.OptionsAvailable.RFCombiner_032)
                    {
                        if (imdCh.Tone1Source == IMDToneSource.Port2_8753_Option031 ||
                            imdCh.Tone2Source == IMDToneSource.Port2_8753_Option031)
                        {
                            setToExt = true;
                        }
                    }
                }
                // The RF combiner switch is always written, so it turns off whenever the
                // conditions above are not met.
                SystemControl.Instance.ChannelCollection[ch].RFCombinerSwitchOn = setToExt;

                imdCh.ConfigurationHelper.Tone1Source = IMDHelperFunctions.GetIMDSourceOfTone(imdCh.Tone1Source);
                imdCh.ConfigurationHelper.Tone2Source = IMDHelperFunctions.GetIMDSourceOfTone(imdCh.Tone2Source);

                if (imdCh.ConfigurationHelper.Tone1IntExtSrcType == IntExtSrcTypeEnum.ExtSrc)
                {
                    // External tone sources are activated with the active tone power of the
                    // current sweep mode.
                    SetExternalSrcStateAndPower(ch, imdCh.ConfigurationHelper.ExternalSrcState, imdCh.ConfigurationHelper.Tone1Source, imdCh.ActiveSweepModeActiveTone1Power);
                }
                if (imdCh.ConfigurationHelper.Tone2IntExtSrcType == IntExtSrcTypeEnum.ExtSrc)
                {
                    SetExternalSrcStateAndPower(ch, imdCh.ConfigurationHelper.ExternalSrcState, imdCh.ConfigurationHelper.Tone2Source, imdCh.ActiveSweepModeActiveTone2Power);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetInternalSrcStateAndRFCombiner.", e);
            }
        }
        /// <summary>
        /// Invalid only when a source IMD needs on is off in the channel's user source settings.
        /// </summary>
        private bool CheckIfMSSourceStateIsValid(ChannelEnum ch, IntSrcEnum srcNum, IntSrcStateEnum state)
        {
            if (state == IntSrcStateEnum.IntSrcStateOn && 
                SystemControl.Instance.ChannelCollection[ch].InternalSrcControl[srcNum].IntSrcState == IntSrcStateEnum.IntSrcStateOff)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Records the needed state in the helper. In MixerSTD it overwrites
        /// CombinedMSEquationsValid with this source's check, which is why the caller saves the
        /// src1 result. Only an On state is pushed to the channel, so an Off state leaves the
        /// user's source setting alone.
        /// </summary>
        private void SetInternalSrcState(ChannelEnum ch, ApplyIMDView imdCh, IntSrcEnum srcNum)
        {
            try
            {
                IntSrcStateEnum state = GetIntSrcStateEnum(imdCh.Tone1Source, imdCh.Tone2Source, srcNum);
                imdCh.ConfigurationHelper.IntSrcState[srcNum] = state;
                if (SystemControl.Instance.ChannelCollection[ch].CurrentApplication.AppConfigType == AppConfigType.MixerSTD)
                {
                    imdCh.CombinedMSEquationsValid = CheckIfMSSourceStateIsValid(ch, srcNum, state);
                }

                if (state == IntSrcStateEnum.IntSrcStateOn)
                {
                    SetInternalSrcState(ch, srcNum, state);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occur in SetInternalSrcState.", e);
            }
        }
        /// <summary>
        /// Writes the state to the channel's internal source control. Failures are logged only.
        /// </summary>
        private void SetInternalSrcState(ChannelEnum ch, IntSrcEnum srcNum, IntSrcStateEnum state)
        {
            try
            {
                SystemControl.Instance.ChannelCollection[ch].InternalSrcControl[srcNum].IntSrcState = state;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occur in SetInternalSrcState.", e);
            }
        }
        /// <summary>
        /// External source must already be on; otherwise the thrown error is caught and logged
        /// right here, so the caller continues.
        /// </summary>
        private void SetExternalSrcStateAndPower(ChannelEnum ch, IDictionary<ExtSrcEnum, ExternalSrcStateEnum> externalSrcState, IMDSource src, float pwr)
        {
            try
            {
                ExtSrcEnum extsrc = IMDHelperFunctions.ConvertIMDExtSourceToExtSrcEnum(src);
                // Marked active in the helper even when the source is off and the throw below
                // follows.
                externalSrcState[extsrc] = ExternalSrcStateEnum.ExternalSrcStateActive;
                if (SystemControl.Instance.ExternalSrcs[extsrc].IsOn)
                {
                    // Activation and RF on happen only when the source is not active yet, so a
                    // source that is already active keeps its RF setting.
                    if (!SystemControl.Instance.ChannelCollection[ch].ExternalSrcControl[extsrc].IsActive)
                    {
                        SystemControl.Instance.ChannelCollection[ch].ExternalSrcControl[extsrc].IsActive = true;
                        SystemControl.Instance.ChannelCollection[ch].ExternalSrcControl[extsrc].IsRFOn = true;
                    }
                    SystemControl.Instance.ExternalSrcs[extsrc].SrcPowerConfig.Power = pwr;
                    // Flags a DSP system measurement reconfiguration after the power change.
                    SystemControl.Instance.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSystemMeasConfig);
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.PARAMETER_OUT_OF_BOUNDS, "External src need to be on in order to set to active.", "Bad Parameter");
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occur in SetExternalSrcState.", e);
            }
        }
        /// <summary>
        /// Returns On when either tone uses the given internal source. Any source number other than
        /// src1 or src2 gives Off.
        /// </summary>
        internal IntSrcStateEnum GetIntSrcStateEnum(IMDToneSource tone1, IMDToneSource tone2, IntSrcEnum src)
        {
            IntSrcStateEnum state = IntSrcStateEnum.IntSrcStateOff;
            if (src == IntSrcEnum.src1)
            {
                if (IMDHelperFunctions.ToneSrcContainsIntSrc1(tone1) || IMDHelperFunctions.ToneSrcContainsIntSrc1(tone2))
                {
                    state = IntSrcStateEnum.IntSrcStateOn;
                }
            }
            else if (src == IntSrcEnum.src2)
            {
                if (IMDHelperFunctions.ToneSrcContainsIntSrc2(tone1) || IMDHelperFunctions.ToneSrcContainsIntSrc2(tone2))
                {
                    state = IntSrcStateEnum.IntSrcStateOn;
                }
            }
            return state;
        }
        #endregion

        /// <summary>
        /// Casts the live setup to ApplyIMDView. An unknown channel or another type throws to the
        /// caller.
        /// </summary>
        internal void SetToAllocatePowerValue(ChannelEnum ch, bool val)
        {
            ((ApplyIMDView)IMDViewSetups[ch]).NeedToAllocatePowerValues = val;
        }
        /// <summary>
        /// Resizes DUT gain and per-tone power buffers only when flagged or when the channel
        /// differs from the last allocation, because the buffers are shared across channels. Tone
        /// indexes the channel does not use get 0 points. The lock waits up to 30 s.
        /// </summary>
        internal void AllocatePowerValuesAndDUTGain(ChannelEnum ch)
        {
            // Nothing happens until the system reports the IMD view object as created, and nothing
            // happens while the channel is off.
            if (SystemControl.Instance.IMDViewObjectCreated)
            {
                ApplyIMDView imdCh = (ApplyIMDView)IMDViewSetups[ch];
                if (imdCh.IsOn)
                {
                    // Example: the flag is clear but the buffers were last sized for another
                    // channel, so switching channels still forces a resize.
                    if (imdCh.NeedToAllocatePowerValues || lastAllocatePowerChannel != ch)
                    {
                        // TimedLock waits up to 30 seconds for the shared lock. What happens on a
                        // timeout is decided by TimedLock.
                        using (TimedLock lk = TimedLock.Lock(DUTIMPowerSynchObj, new TimeSpan(0, 0, 30)))
                        {
                            // The point count comes from the channel's application access point
                            // and sizes both the DUT gain and the power buffers.
                            int numPoint = ((IIApplicationAccessPoint)SystemControl.Instance.ChannelCollection[ch].TransmisionReflection.AppAccessPoint).GetAppropriateNumPointsUsed();
                            imdCh.NormalizationCalModule.DUTGain.NumPoints = numPoint;
                            imdCh.NormalizationCalModule.ResetDUTGain();

                            List<IMDTonesFreqIdx> toneFreqIdx = imdCh.ToneFreqIdx;
                            imdPowerDataCollection.NumPoints = numPoint;
                            // Every value of IMDTonesFreqIdx is visited. Indexes the channel does
                            // not use are set to 0 points.
                            foreach (IMDTonesFreqIdx idx in (IMDTonesFreqIdx[])Enum.GetValues(typeof(IMDTonesFreqIdx)))
                            {
                                if (toneFreqIdx.Contains(idx))
                                {
                                    imdPowerDataCollection[idx].NumPoints = numPoint;
                                }
                                else
                                {
                                    imdPowerDataCollection[idx].NumPoints = 0;
                                }
                            }
                            // Recorded only after a successful resize, and the flag is cleared
                            // while the lock is still held.
                            lastAllocatePowerChannel = ch;
                            SetToAllocatePowerValue(ch, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// SSS spectrum variants map to a segment sweep, SLF spectrum variants to a linear sweep
        /// and swept intercept variants to list mode. Any other value falls back to a linear sweep.
        /// </summary>
        private SweepTypeEnum GetAppropriateSweepType(IMDSweepModeWithSweepTypeEnum type)
        {
            SweepTypeEnum ret = SweepTypeEnum.LinearFrequencySweep;
            switch (type)
            {
                case IMDSweepModeWithSweepTypeEnum.SpectrumSSSView:
                case IMDSweepModeWithSweepTypeEnum.Spectrum_Above54G_SSSView:
                case IMDSweepModeWithSweepTypeEnum.Spectrum_AdpatToChPower_SSSView:
                    ret = SweepTypeEnum.SegmentSweep;
                    break;
                case IMDSweepModeWithSweepTypeEnum.SpectrumSLFView:
                case IMDSweepModeWithSweepTypeEnum.Spectrum_AdpatToChPower_SLFView:
                    ret = SweepTypeEnum.LinearFrequencySweep;
                    break;
                case IMDSweepModeWithSweepTypeEnum.SweptIntercept_SSSView:
                case IMDSweepModeWithSweepTypeEnum.SweptIntercept_SLFView:
                case IMDSweepModeWithSweepTypeEnum.SweptIntercept_AdaptToRxPower_SSSView:
                    ret = SweepTypeEnum.ListMode;
                    break;
                default:
                    ret = SweepTypeEnum.LinearFrequencySweep;
                    break;
            }
            return ret;
        }
        #region test combining multiple source bands between IMDView Source specific and user define first source specific
        /// <summary>
        /// A pass-through to the helper, the same call UpdateMainToneDeltaVariables makes.
        /// </summary>
        public SortedSet<ReceiverSweepLocation> GetReceiverLocationsForResponsesConfiguration(IDictionary<TraceEnum, IIMDViewResponse> responses)
        {
            return IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(responses);
        }

        internal void UpdateEquations(MSEqnSrc eqnSrc, SrcEnum src, IMultipleSrcBand combinedMSBand, IMultipleSrcBand imdMSBand, IMultipleSrcBand userMSBand)
        {
            // The combined equation is CW when either side is CW.
            combinedMSBand.MSEquations[eqnSrc][src].CwFlag = (imdMSBand.MSEquations[eqnSrc][src].CwFlag || userMSBand.MSEquations[eqnSrc][src].CwFlag);
            combinedMSBand.MSEquations[eqnSrc][src].Multiplier = imdMSBand.MSEquations[eqnSrc][src].Multiplier * userMSBand.MSEquations[eqnSrc][src].Multiplier;
            combinedMSBand.MSEquations[eqnSrc][src].Divisor = imdMSBand.MSEquations[eqnSrc][src].Divisor * userMSBand.MSEquations[eqnSrc][src].Divisor;
            // The combined equation is imd∘user: the multipliers and divisors multiply. The user
            // offset is scaled by the IMD divisor/multiplier. Example: IMD 2/1 offset 0 with user
            // 1/1 offset 10 gives 2/1 with offset 5. A zero IMD multiplier divides by zero.
            combinedMSBand.MSEquations[eqnSrc][src].Offset = imdMSBand.MSEquations[eqnSrc][src].Offset + userMSBand.MSEquations[eqnSrc][src].Offset * imdMSBand.MSEquations[eqnSrc][src].Divisor / imdMSBand.MSEquations[eqnSrc][src].Multiplier;
        }

        /// <summary>
        /// Combines each IMD band with the user's first band into IMDViewUserMSBandList. For
        /// modular setups, any mismatch in module control bits, receiver or source state marks the
        /// result invalid and stops early, leaving the list partial.
        /// </summary>
        internal void CombineIMDAndUserMSEquations(ApplyIMDView imdCh)
        {
            List<IMultipleSrcBand> imdMSBandList = null;
            IIActionClass actionClass = ActionsCollection.Instance[imdCh.ChannelNum].ActiveAppActionObj;
            // Starts as valid. It is set to false with an early return at the first module-control
            // mismatch.
            imdCh.CombinedMSEquationsValid = true;
            // Only the user's first band (index 0) is composed with every IMD band.
            IMultipleSrcBand userMSBand = ((MultipleSourceControl)actionClass.ChannelComponents.MultipleSourceControl).GetAppropriateBandToUse(0);
            bool inMixer = ((MultipleSourceControl)actionClass.ChannelComponents.MultipleSourceControl).InMixer;

            // Rebuilt from scratch on each call. A return partway through leaves only the sets
            // built so far.
            imdCh.IMDViewUserMSBandList.Clear();

            // Builds one combined set per IMD set, in the same order, so index i refers to the
            // same range in both lists.
            for (int idx = 0; idx < imdCh.IMDViewMSBandList.Count; idx++)
            {
                imdMSBandList = imdCh.IMDViewMSBandList[idx].MSBand;

                IMultipleSrcBand combinedMSBand = null;
                IIMDViewMSBands imdviewMSBands = new IMDViewMSBands();
                foreach(IMultipleSrcBand imdMSBand in imdMSBandList)
                {
                    combinedMSBand = new BlankMultipleSrcBand();
                    // The frequency range comes from the IMD band only. The user band contributes
                    // equations and module settings.
                    combinedMSBand.StartFreq = imdMSBand.StartFreq;
                    combinedMSBand.StopFreq = imdMSBand.StopFreq;

                    UpdateEquations(MSEqnSrc.Internal1, SrcEnum.source1, combinedMSBand, imdMSBand, userMSBand);

                    // Source 2 is handled only when option 031 is present. Otherwise its combined
                    // equation is left as created.
                    if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                    {
                        // In mixer mode, source 2 keeps the IMD equation unchanged instead of
                        // composing it with the user's.
                        if (inMixer)
                        {
                            combinedMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].CwFlag = imdMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].CwFlag;
                            combinedMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Multiplier = imdMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Multiplier;
                            combinedMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Divisor = imdMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Divisor;
                            combinedMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Offset = imdMSBand.MSEquations[MSEqnSrc.Internal1][SrcEnum.source2].Offset;
                        }
                        else
                        {
                            UpdateEquations(MSEqnSrc.Internal1, SrcEnum.source2, combinedMSBand, imdMSBand, userMSBand);
                        }
                    }

                    // All four External1 sources and both ExtMod equations are always composed.
                    UpdateEquations(MSEqnSrc.External1, SrcEnum.source1, combinedMSBand, imdMSBand, userMSBand);
                    UpdateEquations(MSEqnSrc.External1, SrcEnum.source2, combinedMSBand, imdMSBand, userMSBand);
                    UpdateEquations(MSEqnSrc.External1, SrcEnum.source3, combinedMSBand, imdMSBand, userMSBand);
                    UpdateEquations(MSEqnSrc.External1, SrcEnum.source4, combinedMSBand, imdMSBand, userMSBand);

                    UpdateEquations(MSEqnSrc.ExtMod1, SrcEnum.source1, combinedMSBand, imdMSBand, userMSBand);
                    UpdateEquations(MSEqnSrc.ExtMod2, SrcEnum.source1, combinedMSBand, imdMSBand, userMSBand);

                    // In a modular setup, delay and leveling type come from the user band, while
                    // the enable, receiver and source bits must match exactly.
                    if (imdCh.ConfigurationHelper.AppConfigType == AppConfigType.Modular)
                    {
                        combinedMSBand.ModularBBExtModuleCtrl.DelayOn = userMSBand.ModularBBExtModuleCtrl.DelayOn;
                        combinedMSBand.ModularBBExtModuleCtrl.DelayVal = userMSBand.ModularBBExtModuleCtrl.DelayVal;
                        combinedMSBand.ModularBBExtModuleCtrl.SourceLevelingType = userMSBand.ModularBBExtModuleCtrl.SourceLevelingType;

                        if (imdMSBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn != userMSBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn)
                        {
                            imdCh.CombinedMSEquationsValid = false;
                            return;
                        }
                        combinedMSBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn = imdMSBand.ModularBBExtModuleCtrl.ExtModularCtrlBitEn;

                        if (imdMSBand.ModularBBExtModuleCtrl.ReceiverOn != userMSBand.ModularBBExtModuleCtrl.ReceiverOn)
                        {
                            imdCh.CombinedMSEquationsValid = false;
                            return;
                        }
                        combinedMSBand.ModularBBExtModuleCtrl.ReceiverOn = imdMSBand.ModularBBExtModuleCtrl.ReceiverOn;

                        if (imdMSBand.ModularBBExtModuleCtrl.SourceOn != userMSBand.ModularBBExtModuleCtrl.SourceOn)
                        {
                            imdCh.CombinedMSEquationsValid = false;
                            return;
                        }
                        combinedMSBand.ModularBBExtModuleCtrl.SourceOn = imdMSBand.ModularBBExtModuleCtrl.SourceOn;                                    
                    }

                    imdviewMSBands.MSBand.Add(combinedMSBand);
                }

                imdCh.IMDViewUserMSBandList.Add(imdviewMSBands);
            }

        }
        #endregion

        /// <summary>
        /// Returns null for SweepSpectrum_SweptFrequency. The caller then fails when it iterates
        /// the null list.
        /// </summary>
        internal List<IMultipleSrcBand> GetMSBands(ApplyIMDView imdCh, double minFreq, double maxFreq)
        {
            List<IMultipleSrcBand> msBands = null;
            switch (imdCh.SweepMode)
            {
                case IMDSweepModeEnum.SweepSpectrum_SpectrumView:
                    msBands = IMDHelperFunctions.GetMultipleSourceEquationsForSpectrumView(imdCh, minFreq, maxFreq);
                    break;
                case IMDSweepModeEnum.SweepFrequency_SweptFrequency:
                    msBands = IMDHelperFunctions.GetMultipleSourceEquationsForSweepFrequency(imdCh, minFreq, maxFreq);
                    break;
                case IMDSweepModeEnum.SweepSpectrum_SweptFrequency:
                    break;
            }
            return msBands;
        }
        /// <summary>
        /// Called when user hit the I/O timeout face plate button.
        /// </summary>
        /// <param name="ch"></param>
        internal void RevertBack(ChannelEnum ch)
        {
            // Pauses the PC scheduler when needed, then clones the live setup into the define
            // setup so pending edits are discarded. Any exception is swallowed.
            try
            {
                if (SystemControl.Instance.AnyDisplayChannelNeedPCSweepController())
                {
                    SystemControl.Instance.PCSchedular.Pause();
                }

                ((IMDView)DefineIMDViewSetups[ch]).InitializeFromClone(IMDViewSetups[ch]);
            }
            catch (Exception)
            {
            }
        }
        #region IIMDViewController Members

        /// <summary>
        /// The shared buffers. The same instance is returned for every channel.
        /// </summary>
        public IIMDViewDataCollection DUTIMPowerValues
        {
            get { return imdPowerDataCollection; }
        }

        /// <summary>
        /// Set by validation failures and cleared by SetToDefault(). Setting it raises no event.
        /// </summary>
        public bool DisplayIMDMessage
        {
            get{return displayMessage;}
            set{displayMessage = value;}
        }

        /// <summary>
        /// Read-only. Holds the last invalid-tone message, or null if no failure has occurred.
        /// </summary>
        public string LastConfigureAndValidateSetupResult
        {
            get { return lastConfigureAndValidate; }
        }
        #endregion
    }
}
