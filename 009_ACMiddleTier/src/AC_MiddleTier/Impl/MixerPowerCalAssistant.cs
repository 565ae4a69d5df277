/*
 * Prepares one channel for a mixer power calibration and then puts the channel back as it was.
 * InitializeSetupBeforePowerCal runs a fixed sequence. It picks the input and output signals and
 * ports from the parent mixer. It snapshots the sweep, port power, multiple-source band and
 * external-source state into fields. It reduces the multiple source to a single band and rebuilds
 * the sweep for the calibration. It sets the target power on the input port, subscribes to its
 * status event and forces a commit. RestoreSetup and RecoverSavedSetup write the snapshot back
 * only while SetupAlreadySave is true, so SaveSetup must have run first. Most steps catch and log
 * their own exceptions, so a failed step can leave the channel partly changed.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTier.Impl.Sweep;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.Sweep;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// GetObjectData writes nothing and the serialization constructor reads nothing. A deserialized
    /// instance therefore holds only field initializer values, with a null parent and
    /// channelComponents.
    /// </summary>
    [Serializable]
    internal class MixerPowerCalAssistant : IIMixerPowerCalAssistant, IMixerPowerCalAssistant, ISerializable
    {
        #region data members

        /// <summary>
        /// Recorded only for a power sweep. Recovery uses it only to turn coupling back on, never
        /// to turn it off.
        /// </summary>
        private bool savedIsCouple;
        private bool savedCwMode;
        /// <summary>
        /// Snapshot of the frequency-based segmented sweep, taken by SaveSegmentedSweep for
        /// non-power sweeps. RecoverSegmentedSweep rebuilds the sweep from it and does nothing
        /// while it is null.
        /// </summary>
        private IISegSweepSetup segSetup;
        private ChannelEnum chanNum;
        /// <summary>
        /// Application config type at save time. RecoverMixerSetup writes it back only on the abort
        /// path.
        /// </summary>
        private AppConfigType savedRcvrConfig;
        /// <summary>
        /// Wraps savedMSApplyMode. SaveMultipleSourceAndMixerBand writes the field directly rather
        /// than going through this property.
        /// </summary>
        private bool SavedMSApplyMode
        {
            get { return savedMSApplyMode; }
            set { savedMSApplyMode = value; }
        }
        private bool savedMSApplyMode;
        /// <summary>
        /// Copy of multiple-source band 0. Non-null means a band is still waiting to be restored,
        /// and RecoverMixerBand sets it to null after applying it, so a second recovery does not
        /// reapply it.
        /// </summary>
        private IMultipleSrcBand savedMSMixerBand;
        private ExtModuleCtrlType savedExtModuleCtrType;
        private bool savedInMixerMultipleSrc;
        /// <summary>
        /// One IsActive flag per external source, in ExtSrcEnum order from Internal to C. After
        /// restore it is cleared and set to null.
        /// </summary>
        private List<bool> savedExternalSrcStated;
        /// <summary>
        /// One IsRFOn flag per external source, in the same order as savedExternalSrcStated and
        /// consumed the same way.
        /// </summary>
        private List<bool> savedExternalSrcRFState;
        /// <summary>
        /// Gate for all recovery. SaveSetup sets it only after every read succeeds,
        /// RecoverMixerSetup and RecoverSavedSetup do nothing while it is false, and
        /// RecoverSavedSetup always clears it.
        /// </summary>
        private bool setupAlreadySave;

        private IMixer parent;
        /// <summary>
        /// For frequency-type sweeps this holds the frequency sweep point count; for a power sweep
        /// it holds the power sweep point count.
        /// </summary>
        private int savedNumPoints = 2;
        /// <summary>
        /// For frequency-type sweeps this holds the CW mode point count; for a power sweep it holds
        /// the frequency sweep point count.
        /// </summary>
        private int savedDisplayNumPoints = 2;
        private SweepTypeEnum savedSweepType;
        private IMixerSignalSetup inputSignal;
        private IMixerSignalSetup outputSignal;
        /// <summary>
        /// One slot per port, four in all. The save and restore loops index these arrays up to
        /// MaxPortsAvailableWithExtTestSetIntVal, so that count must not exceed 4.
        /// </summary>
        private readonly float[] savedSourcePower = new float[4];
        private readonly float[] savedSourcePowerAbove54G = new float[4];
        /// <summary>
        /// SaveSetup overwrites savedStart, savedStop and savedCwFreq in both of its branches, so
        /// these initial values only last until the first save.
        /// </summary>
        private double savedStart = 70000; // Min freq
        private double savedStop = 70000000000; // Max freq
        private double savedCwFreq = 70000; // Min freq
        /// <summary>
        /// Set by InitializeSettings. SaveSetup and RecoverSavedSetup index the power sweep
        /// collection by inputPort, so InitializeSettings has to run before SaveSetup.
        /// </summary>
        private PortNumberEnum inputPort;
        private PortNumberEnum outputPort;
        /// <summary>
        /// Discrete frequencies saved with a trailing -1. RecoverSegmentedSweep uses the list once
        /// and then sets it to null.
        /// </summary>
        private List<double> freqBasedSegSetupDiscreteFreqList;
        /// <summary>
        /// Access point taken from the channel's transmission/reflection application at
        /// construction; the setter can replace it. ThisChannel and ThisApp, by contrast, look the
        /// channel up again on every access.
        /// </summary>
        private IIApplicationAccessPoint channelComponents;
        private bool savedSinglePwrMode;
        private float savedSinglePwr;
        /// <summary>
        /// savedSinglePwrCondor, savedStartPwrCondor and savedStopPwrCondor are filled, and later
        /// restored, only when savedInCondorValue is true.
        /// </summary>
        private float savedSinglePwrCondor;
        private float savedStartPwr;
        private float savedStopPwr;
        private float savedStartPwrCondor;
        private float savedStopPwrCondor;
        private bool savedInCondorValue;
        /// <summary>
        /// Reset by InitializeSettings and then set only by PowerCal_CalStatusEvent.
        /// </summary>
        private bool calCompletedSuccessfully = false;
        #endregion

        public IMixer Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public ChannelEnum ChanNum
        {
            get { return chanNum; }
            set { chanNum = value; }
        }

        /// <summary>
        /// Reads parent.ChannelNum, so parent must not be null. The cast of the channel's
        /// AppAccessPoint throws if that object is not an IIApplicationAccessPoint.
        /// </summary>
        public MixerPowerCalAssistant(IMixer parent)
        {
            this.parent = parent;
            ChanNum = parent.ChannelNum;
            this.channelComponents = (IIApplicationAccessPoint)SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection.AppAccessPoint;
        }

        #region ISerializable Members

        /// <summary>
        /// Leaves every field at its initializer value, so parent and channelComponents stay null.
        /// </summary>
        protected MixerPowerCalAssistant(SerializationInfo info, StreamingContext context)
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        /// <summary>
        /// Order matters. InitializeSettings fixes the signals and the inputPort that SaveSetup
        /// reads. SaveSetup sets savedSweepType and savedExtModuleCtrType, which the later steps
        /// use. Each inner step catches its own errors, so the outer catch mainly sees a failure of
        /// the final commit.
        /// </summary>
        public void InitializeSetupBeforePowerCal()
        {
            try
            {
                InitializeSettings();
                SaveSetup();
                SetMSEquation();
                SetAppropriateSweepType();
                SetTargetPower();

                // Have to send commands
                SendCommit();

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeSetupBeforePowerCal of MixerPowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Only a saved PowerSweep takes the MFGC setup. Linear, log, segmented frequency and
        /// segmented power sweeps all get the discrete-fill segmented sweep.
        /// </summary>
        private void SetAppropriateSweepType()
        {
            if (savedSweepType == SweepTypeEnum.PowerSweep)
            {
                SetChannelSettingToMFGC();
                return;
            }
            SetChannelSettingToDiscreteFillSegmentedSweep();
        }

        /// <summary>
        /// The unsubscribe runs even when nothing was saved, because RecoverSavedSetup returns
        /// without acting while SetupAlreadySave is false. It reaches the same object as the
        /// subscribe, since savedSweepType and inputPort are not changed by recovery.
        /// </summary>
        public void RestoreSetup()
        {
            //Recover after calibration, no abort
            RecoverSavedSetup(false);
            SubscribeEvents(false);
        }

        public IIApplicationAccessPoint ChannelComponents
        {
            get { return channelComponents; }
            set { this.channelComponents =  value; }
        }

        /// <summary>
        /// Looked up in the system channel collection on every access, not cached.
        /// </summary>
        private IChannel ThisChannel
        {
            get { return SystemControl.Instance.ChannelCollection[ChanNum]; }
        }

        //This is used to get to the application and transmision/Reflection of that application
        private ITransmissionReflection ThisApp
        {
            get{ return ThisChannel.TransmisionReflection; }
        }

        public bool SetupAlreadySave
        {
            get { return setupAlreadySave; }
            set { this.setupAlreadySave = value; }
        }

        /// <summary>
        /// Resolved from ActionsCollection by chanNum on every access, so it follows whichever
        /// application action object is active at the time.
        /// </summary>
        public IIActionClass ActionClass
        {
            get
            {
                return ActionsCollection.Instance[chanNum].ActiveAppActionObj;
            }
        }
        
        /// <summary>
        /// For frequency-type sweeps this restores point counts, the range through AdjustFreqs, the
        /// CW state and the CW frequency. For a power sweep it restores only FrequencyUsed. It then
        /// restores the band, the external sources, the config and the in-mixer state, and commits.
        /// Nothing happens unless SetupAlreadySave is true.
        /// </summary>
        public void RecoverMixerSetup(bool inAbort, bool recoverCW)
        {
            try
            {

                if (SetupAlreadySave)
                {
                    if (savedSweepType != SweepTypeEnum.PowerSweep)
                    {
                        ChannelComponents.FrequencySweep.NumPoints = savedNumPoints;
                        ChannelComponents.LinearFrequencySweep.CwMode.NumPoints = savedDisplayNumPoints;

                        ActionClass.AdjustFreqs(savedStart, savedStop);
                        // With recoverCW false and CW currently off, the CW state is left
                        // untouched, so a saved CW-on is not switched back on. RecoverSavedSetup
                        // always passes true.
                        if (recoverCW || ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn)
                        {
                            ChannelComponents.LinearFrequencySweep.CwMode.IsCwOn = savedCwMode;
                        }
                        ChannelComponents.LinearFrequencySweep.CwMode.CwFrequency = savedCwFreq;
                    }
                    else
                    {
                        ChannelComponents.LinearPowerSweep.FrequencyUsed = savedCwFreq;
                    }

                    // A normal finish forces UniConfigurable when multiple source is off and
                    // ignores savedRcvrConfig. An abort writes back the saved config, but only
                    // when it differs from the current one.
                    if (!inAbort)
                    {
                        RecoverMixerBand();
                        // The check runs after RecoverMixerBand, so it reads the multiple-source
                        // state as it stands after the band and external sources are restored.
                        if (!ThisApp.MultipleSource.IsMultipleSourceOn)
                        {
                            SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.AppConfigType = AppConfigType.UniConfigurable;
                        }
                        RecoverInMixer();
                    }
                    else
                    {
                        RecoverMixerBand();
                        if (savedRcvrConfig != SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.AppConfigType)
                        {
                            SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.AppConfigType = savedRcvrConfig;
                        }
                        RecoverInMixer();
                    }

                    SendCommit();

                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecoverMixerSetup", ex);
            }
        }

        /// <summary>
        /// Each saved piece is applied once and then discarded, so calling this again does nothing.
        /// The list index is cast straight to ExtSrcEnum, so entry 0 goes to the source whose enum
        /// value is 0.
        /// </summary>
        private void RecoverMixerBand()
        {
            try
            {
                //Recover Mixer Multiplesource Setup
                if (savedMSMixerBand != null)
                {
                    ((MultipleSourceControl)(ThisApp.MultipleSource)).SetupMixerBand(savedMSMixerBand, savedExtModuleCtrType);
                    // Set to null to mark the band as applied.
                    savedMSMixerBand = null;
                }

                //Recovered Extended Source
                if (savedExternalSrcStated != null)
                {
                    for (int count = 0; count < savedExternalSrcStated.Count; count++)
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].ExternalSrcControl[(ExtSrcEnum)(count)].IsActive = savedExternalSrcStated[count];
                    }
                    // Set to null so that SaveMultipleSourceAndMixerBand must rebuild the list
                    // before anything is restored again.
                    savedExternalSrcStated.Clear();
                    savedExternalSrcStated = null;
                }

                if (savedExternalSrcRFState != null)
                {
                    for (int count = 0; count < savedExternalSrcRFState.Count; count++)
                    {
                        SystemControl.Instance.ChannelCollection[ChanNum].ExternalSrcControl[(ExtSrcEnum)(count)].IsRFOn = savedExternalSrcRFState[count];
                    }
                    savedExternalSrcRFState.Clear();
                    savedExternalSrcRFState = null;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecoverMixerBand.", ex);
            }
        }

        /// <summary>
        /// Acts only when the saved in-mixer flag differs from the current one.
        /// </summary>
        private void RecoverInMixer()
        {
            try
            {
                //Recovered in-mixer multiple source
                if (savedInMixerMultipleSrc != SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.MultipleSource.InMixer)
                {
                    // When turning in-mixer back on, CanEnableMixer is set on the multiple-source
                    // control before InMixer is assigned.
                    if (savedInMixerMultipleSrc)
                    {
                        ((MultipleSourceControl)(SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.MultipleSource)).CanEnableMixer = true;
                    }
                    ThisApp.MultipleSource.InMixer = savedInMixerMultipleSrc;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecoverInMixer.", ex);
            }
        }

        /// <summary>
        /// Restores the sweep type first, then either the segmented sweep or the power sweep
        /// settings. The inner catch swallows errors with no log, so RecoverMixerSetup and the
        /// commit still run. SetupAlreadySave is still true when RecoverMixerSetup checks it and is
        /// cleared only afterwards.
        /// </summary>
        public void RecoverSavedSetup(bool inAbort)
        {
            try
            {

                if (SetupAlreadySave)
                {
                    try
                    {
                        // The sweep type is written only when it differs, to avoid a needless
                        // change.
                        if (ThisChannel.CurrentApplication.SweepType != savedSweepType)
                        {
                            ThisChannel.CurrentApplication.SweepType = savedSweepType;
                        }

                        if (savedSweepType != SweepTypeEnum.PowerSweep)
                        {
                            // Does nothing when segSetup is null, for example when the sweep saved
                            // last was a power sweep and no segment snapshot was ever taken.
                            RecoverSegmentedSweep(segSetup);
                            ChannelComponents.FrequencySweep.NumPoints = savedNumPoints;
                        }
                        else //power sweep
                        {
                            PortPowerCollection chanTransPortPwrs = (PortPowerCollection)ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                            //restore port power
                            for (int count = 0; count < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; count++)
                            {
                                // The loop needs savedSourcePower to hold at least
                                // MaxPortsAvailableWithExtTestSetIntVal entries. That holds only
                                // while the count is 4 or less.
                                chanTransPortPwrs.PortPowers[count].SourcePower = savedSourcePower[count];
                                chanTransPortPwrs.PortPowers[count].SourcePowerAbove54G = savedSourcePowerAbove54G[count];
                            }
                            // Coupling is only switched back on here; a channel that was uncoupled
                            // at save time is not forced off.
                            if (savedIsCouple)
                            {
                                ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = true;
                            }

                            //restore linearpowersweep
                            ChannelComponents.LinearPowerSweep.NumPoints = savedNumPoints;
                            ChannelComponents.FrequencySweep.NumPoints = savedDisplayNumPoints;
                            ChannelComponents.FrequencySweep.StartFreq = savedStart;
                            ChannelComponents.FrequencySweep.StopFreq = savedStop;
                            // Uses the inputPort from the InitializeSettings call that came before
                            // SaveSetup, so the values go back to the same port they were read
                            // from.
                            IPowerSweepPortPower ppsp = ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort];
                            ppsp.IsSinglePowerOn = savedSinglePwrMode;
                            ppsp.SinglePowerValue = savedSinglePwr;
                            ppsp.StartPower = savedStartPwr;
                            ppsp.StopPower = savedStopPwr;
                            // The above-54G values are restored only if SaveSetup captured them,
                            // which it did only when an external module control type was set.
                            if (savedInCondorValue)
                            {
                                ppsp.SinglePowerValueAbove54G = savedSinglePwrCondor;
                                ppsp.StartPowerAbove54G = savedStartPwrCondor;
                                ppsp.StopPowerAbove54G = savedStopPwrCondor;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // recoverCW is true, so the saved CW state is always restored on this path.
                    RecoverMixerSetup(inAbort, true);

                    SendCommit();
                }
                // Cleared outside the if, so a second call finds nothing saved and returns without
                // acting.
                SetupAlreadySave = false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecoverDisplaySetup", ex);
            }
        }

        /// <param name="type">The type of the Segmented sweep we want to construct</param>
        /// <param name="segSetup">This is data we want to construct</param>
        public void RecoverIndexedBasedSegmentedSweep(SegSweepType type, IISegSweepSetup segSetup)
        {
            // Rebuilds the index-based segment list from a snapshot. The type argument is not
            // read. A null snapshot leaves the sweep as it is, and errors are not caught here.
            if (segSetup != null)
            {
                IIndexBasedSegmentedSweep idxBasedSeg = channelComponents.LinearSegmentedSweep.IndexBased;
                idxBasedSeg.Segments.Clear();
                int segId = 0;

                // The target list is cleared first, and segId starts at 0 and is passed by ref, so
                // CloneSegmentList numbers the copied segments from 0.
                HelperFunctions.CloneSegmentList(segSetup.Segments, idxBasedSeg.Segments, SegSweepType.IndexBased, ref segId, (SegmentedSweepBase)idxBasedSeg, SystemControl.Instance.ValleNor, channelComponents);
                ((IndexBaseSegmentedSweep)idxBasedSeg).TotalNumPoints = segSetup.TotalNumPoints;
                ((IndexBaseSegmentedSweep)idxBasedSeg).NeedToGenerateFreqList = true;

                ((LinearSegSweep)channelComponents.LinearSegmentedSweep).GenerateSegFreqList();

                // The stop index is written before the start index, and each is written only when
                // it differs from the snapshot.
                if (idxBasedSeg.StopIndex != segSetup.StopIndex)
                {
                    idxBasedSeg.StopIndex = segSetup.StopIndex;
                }

                if (idxBasedSeg.StartIndex != segSetup.StartIndex)
                {
                    idxBasedSeg.StartIndex = segSetup.StartIndex;
                }
            }
        }

        /// <summary>
        /// Rebuilds the frequency-based segments from the snapshot. A discrete first segment is
        /// regenerated from the saved discrete list; any other first segment has its frequency list
        /// generated again. This throws if the snapshot has no segments, because Segments[0] is
        /// read. Inside RecoverSavedSetup that error is swallowed silently.
        /// </summary>
        public void RecoverSegmentedSweep(IISegSweepSetup segSetup)
        {
            if (segSetup != null)
            {
                IFreqBasedSegmentedSweep freqBasedSeg = channelComponents.LinearSegmentedSweep.FreqBased;
                freqBasedSeg.Segments.Clear();
                int segId = 0;

                HelperFunctions.CloneSegmentList(segSetup.Segments, freqBasedSeg.Segments, SegSweepType.FrequencyBased, ref segId, (SegmentedSweepBase)freqBasedSeg, SystemControl.Instance.ValleNor, channelComponents);
                ((FrequencyBaseSegmentedSweep)freqBasedSeg).TotalNumPoints = segSetup.TotalNumPoints;
                if (segSetup.Segments[0].IsDiscrete)
                {
                    // The saved list is used once and then set to null. A second recovery of a
                    // discrete sweep skips the regeneration.
                    if (freqBasedSegSetupDiscreteFreqList != null)
                    {
                        ((LinearSegSweep)ChannelComponents.LinearSegmentedSweep).GenerateDiscreteFreqList(freqBasedSegSetupDiscreteFreqList);
                        freqBasedSegSetupDiscreteFreqList = null;
                    }
                }
                else
                {
                    ((FrequencyBaseSegmentedSweep)freqBasedSeg).NeedToGenerateFreqList = true;
                    ((LinearSegSweep)channelComponents.LinearSegmentedSweep).GenerateSegFreqList();
                }
                ((FrequencyBaseSegmentedSweep)freqBasedSeg).SetHarmonicSweep();


                // The stop frequency is written before the start frequency, each only when it
                // differs.
                if (freqBasedSeg.StopFreq != segSetup.StopFreq)
                {
                    freqBasedSeg.StopFreq = segSetup.StopFreq;
                }

                if (freqBasedSeg.StartFreq != segSetup.StartFreq)
                {
                    freqBasedSeg.StartFreq = segSetup.StartFreq;
                }
            }
        }

        /// <summary>
        /// Records the sweep-type-specific values, then the receiver config and the multiple-source
        /// state. The power sweep branch also changes the channel: it sets each port's flat
        /// SourcePower to that port's power sweep StartPower. Unknown sweep types take the power
        /// sweep branch. If anything throws, the flag is not set to true.
        /// </summary>
        public void SaveSetup()
        {
            try
            {
                // Recorded before the switch, so savedSweepType is set even when a later read
                // fails.
                savedSweepType = channelComponents.ApplicationConfiguration.ActiveSweepType;
                switch (channelComponents.ApplicationConfiguration.ActiveSweepType)
                {
                    case SweepTypeEnum.LinearFrequencySweep:
                    case SweepTypeEnum.LogFrequencySweep:
                    case SweepTypeEnum.SegFrequencySweep:
                    case SweepTypeEnum.SegPowerSweep:
                        //Non-PowerSweep
                        savedNumPoints = this.ChannelComponents.FrequencySweep.NumPoints;
                        savedStart = this.ChannelComponents.FrequencySweep.StartFreq;
                        savedStop = this.ChannelComponents.FrequencySweep.StopFreq;
                        savedCwFreq = this.ChannelComponents.CwMode.CwFrequency;
                        savedCwMode = this.ChannelComponents.CwMode.IsCwOn;
                        savedDisplayNumPoints = channelComponents.CwMode.NumPoints;


                        SaveSegmentedSweep();
                        break;
                    case SweepTypeEnum.PowerSweep:
                    default:
                        //PowerSweep
                        savedNumPoints = this.ChannelComponents.LinearPowerSweep.NumPoints;
                        // The display count comes from the frequency sweep here, the reverse of
                        // the non-power branch. RecoverSavedSetup writes it back to the frequency
                        // sweep.
                        savedDisplayNumPoints = ChannelComponents.FrequencySweep.NumPoints;
                        savedCwFreq = this.ChannelComponents.LinearPowerSweep.FrequencyUsed;
                        savedCwMode = true;
                        savedIsCouple = ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
                        PortPowerCollection appPortPower = (PortPowerCollection)this.ChannelComponents.LinearFrequencySweep.PortPowerCollection;
                        PowerSweepPortPowerCollection portPowerSweep = (PowerSweepPortPowerCollection)this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection;
                        for (int count = 0; count < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; count++)
                        {
                            // The flat and above-54G powers are saved before the flat value is
                            // overwritten. Only the flat SourcePower is changed; the above-54G
                            // value is left as it was.
                            savedSourcePower[count] = appPortPower.PortPowers[count].SourcePower;
                            savedSourcePowerAbove54G[count] = appPortPower.PortPowers[count].SourcePowerAbove54G;
                            //This causes flat port power values less than min power to be set to min power
                            appPortPower.PortPowers[count].SourcePower = portPowerSweep.PortPowers[count].StartPower;
                        }

                        savedStart = this.ChannelComponents.FrequencySweep.StartFreq;
                        savedStop = this.ChannelComponents.FrequencySweep.StopFreq;

                        // Indexed by inputPort, which InitializeSettings must already have set.
                        IPowerSweepPortPower loPpsp = this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort];
                        savedSinglePwrMode = loPpsp.IsSinglePowerOn;
                        savedSinglePwr = loPpsp.SinglePowerValue;
                        savedStartPwr = loPpsp.StartPower;
                        savedStopPwr = loPpsp.StopPower;
                        savedInCondorValue = false;
                        // The above-54G values are captured only when the external module control
                        // type is not None, and savedInCondorValue records whether they were.
                        if (ChannelComponents.MultipleSourceControl.ExtModuleCtrlType != ExtModuleCtrlType.None)
                        {
                            savedInCondorValue = true;
                            savedSinglePwrCondor = loPpsp.SinglePowerValueAbove54G;
                            savedStartPwrCondor = loPpsp.StartPowerAbove54G;
                            savedStopPwrCondor = loPpsp.StopPowerAbove54G;
                        }

                        break;


                }
                // Saved for the abort path of RecoverMixerSetup.
                savedRcvrConfig = SystemControl.Instance.ChannelCollection[ChanNum].CurrentApplication.AppConfigType;

                SaveMultipleSourceAndMixerBand();

                // Set last, so a failure earlier in the save leaves the previous flag value in
                // place.
                SetupAlreadySave = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveDisplaySetup", ex);
            }
        }

        /// <summary>
        /// Skipped entirely when MultipleSourceControl is null, which leaves the earlier saved
        /// values in place. Band 0 is copied into a reusable BlankMultipleSrcBand. The
        /// external-source flags are collected in enum order, which RecoverMixerBand relies on when
        /// it casts list indices back to ExtSrcEnum.
        /// </summary>
        private void SaveMultipleSourceAndMixerBand()
        {
            if (ChannelComponents.MultipleSourceControl != null)
            {
                if (savedMSMixerBand == null)
                {
                    savedMSMixerBand = new BlankMultipleSrcBand();
                }
                savedExtModuleCtrType = ChannelComponents.MultipleSourceControl.ExtModuleCtrlType;
                // Only band 0 is saved. SetMSEquation later rebuilds that same single band.
                IMultipleSrcBand inBand = ((MultipleSourceControl)ChannelComponents.MultipleSourceControl)[0];
                savedMSMixerBand.SetEntireBand(inBand.StartFreq, inBand.StopFreq, inBand.MSEquations, savedExtModuleCtrType, inBand.ModularBBExtModuleCtrl, inBand.ModularMMExtModuleCtrl);

                if (savedExternalSrcStated == null)
                {
                    savedExternalSrcStated = new List<bool>();
                }
                savedExternalSrcStated.Clear();
                if (savedExternalSrcRFState == null)
                {
                    savedExternalSrcRFState = new List<bool>();
                }
                savedExternalSrcRFState.Clear();

                // Iterates the enum inclusively, so both lists gain one entry per source from
                // Internal through C.
                for (ExtSrcEnum count = ExtSrcEnum.Internal; count <= ExtSrcEnum.C; count++)//0 to 3
                {
                    savedExternalSrcStated.Add(SystemControl.Instance.ChannelCollection[ChanNum].ExternalSrcControl[count].IsActive);
                    savedExternalSrcRFState.Add(SystemControl.Instance.ChannelCollection[ChanNum].ExternalSrcControl[count].IsRFOn);
                }

                // savedExtModuleCtrType, set above, is also what SetMSEquation reads when it
                // rebuilds the band.
                savedMSApplyMode = ChannelComponents.MultipleSourceControl.IsMultipleSourceOn;
                savedInMixerMultipleSrc = ChannelComponents.MultipleSourceControl.InMixer;
            }
        }

        /// <summary>
        /// Snapshots the frequency-based segments for RecoverSegmentedSweep. This throws if there
        /// are no segments. When the first segment is not discrete, any earlier discrete list is
        /// left as it was.
        /// </summary>
        private void SaveSegmentedSweep()
        {
            //Note: The current display MaX copy may have a discrete segment and this needs to be stored on the Mixer segmented sweep
            segSetup = new SegSweepSetup(channelComponents.LinearSegmentedSweep.FreqBased.StartFreq, channelComponents.LinearSegmentedSweep.FreqBased.StopFreq, channelComponents.LinearSegmentedSweep.FreqBased.Segments, channelComponents);
            // The first segment decides whether a discrete list is kept. Every FreqList entry is
            // stored, then the -1 that ends the list; for example, 5 entries store 5 frequencies.
            if (segSetup.Segments[0].IsDiscrete)
            {
                //Save the Discrete Freqlist if there is a discrete segment
                int discreteCount = ((LinearSegSweep)channelComponents.LinearSegmentedSweep).FreqList.Count;
                // The capacity covers the frequencies only; the trailing -1 adds one more entry.
                freqBasedSegSetupDiscreteFreqList = new List<double>(discreteCount);

                for (int idx = 0; idx < discreteCount; idx++)
                {
                    freqBasedSegSetupDiscreteFreqList.Add(((LinearSegSweep)this.ChannelComponents.LinearSegmentedSweep).FreqList[idx]);
                }
                freqBasedSegSetupDiscreteFreqList.Add(-1);
            }
        }

        /// <summary>
        /// Unknown selections, and Port1 itself, map to Port1.
        /// </summary>
        private PortNumberEnum ConvertMixerPortToPortNumber(MixerPortSelection p)
        {
            PortNumberEnum retV = PortNumberEnum.Port1;
            switch (p)
            {
                case MixerPortSelection.Port1:
                    retV = PortNumberEnum.Port1;
                    break;
                case MixerPortSelection.Port2:
                    retV = PortNumberEnum.Port2;
                    break;
                case MixerPortSelection.Port3:
                    retV = PortNumberEnum.Port3;
                    break;
                case MixerPortSelection.Port4:
                    retV = PortNumberEnum.Port4;
                    break;
                default:
                    retV = PortNumberEnum.Port1;
                    break;
            }
            return retV;
        }

        /// <summary>
        /// Forces a commit for this channel. Pending settings reach the hardware only at these
        /// calls, which the cal steps make after changing the setup.
        /// </summary>
        private void SendCommit()
        {
            SystemControl.Instance.ForceCommit(chanNum);
        }

        /// <summary>
        /// Clears every band and rebuilds band 0 with the full source range from configuration. For
        /// the modular module types the helper checks, it uses the other configured range, lets the
        /// helper narrow it, sets the module type and enables its control bit. DoneEditing is
        /// called last. It must run after SaveSetup, which sets savedExtModuleCtrType.
        /// </summary>
        private void SetMSEquation()
        {
            try
            {
                ThisChannel.CurrentApplication.MultipleSource.ClearAllBands();

                double startBand = SystemControl.Instance.Configuration.LowSrcFreq;
                double stopBand = SystemControl.Instance.Configuration.HighSrcFreq;

                //Override for modular modules
                if (HelperFunctions.IsModularModTypeButNotModMM(savedExtModuleCtrType))
                {
                    stopBand = SystemControl.Instance.Configuration.CondorHighFreq;
                    startBand = SystemControl.Instance.Configuration.CondorLowFreq;
                    // The stop value comes before the start value in this call, and both are
                    // passed by ref and may be replaced.
                    HelperFunctions.GetModularBandHighLowFreq(savedExtModuleCtrType, ref stopBand, ref startBand);
                    ThisChannel.CurrentApplication.MultipleSource.ExtModuleCtrlType = savedExtModuleCtrType;
                    ((IModularExtModuleCtrl)ThisChannel.CurrentApplication.MultipleSource[0].ModularBBExtModuleCtrl).ExtModularCtrlBitEn = true;
                }

                // The stop frequency is written before the start frequency.
                ThisChannel.CurrentApplication.MultipleSource[0].StopFreq = stopBand;
                ThisChannel.CurrentApplication.MultipleSource[0].StartFreq = startBand;
                ThisChannel.CurrentApplication.MultipleSource.DoneEditing();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetMSEquation of PowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Resets the success flag. It maps RF to input and IF to output, or the reverse when the
        /// up-converter is enabled, and converts both signal ports to port numbers. It then raises
        /// the stop-sweep action flag and commits before any setup change is made.
        /// </summary>
        private void InitializeSettings()
        {
            try
            {
                calCompletedSuccessfully = false;

                inputSignal = parent.RFSignal;
                outputSignal = parent.IFSignal;

                if (parent.EnableUpConverter)
                {
                    inputSignal = parent.IFSignal;
                    outputSignal = parent.RFSignal;
                }

                // These ports index every later power and event lookup. PowerCalPortNum returns
                // inputPort.
                inputPort = ConvertMixerPortToPortNumber(inputSignal.Port);
                outputPort = ConvertMixerPortToPortNumber(outputSignal.Port);

                ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep);

                SendCommit();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeSettings of PowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// For a power sweep, this sets the input port's power cal target start power from
        /// StartPwr. Otherwise it sets the flat test port target power from CwPower. The current
        /// port is set to the input port in both cases. The event subscription comes last inside
        /// the try, so a failed assignment skips it and CalCompletedSuccessfully then stays false.
        /// </summary>
        private void SetTargetPower()
        {

            try
            {
                if (savedSweepType == SweepTypeEnum.PowerSweep)
                {
                    //Port power-based 
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].LinearPowerCal.TargetStartPower = MixerHelperFunctions.GetEffectivePortPowerWithoutPwrCal(inputSignal.Port,inputSignal.StartPwr);
                    // PowerCalPortNum is inputPort, so the current port is the port whose target
                    // was just set.
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPortNum = PowerCalPortNum;
                }
                else
                {
                    //Flat Port Power-based (Normal mode)
                    ThisChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection[inputPort].FlatTestPort.TargetPower = MixerHelperFunctions.GetEffectivePortPowerWithoutPwrCal(inputSignal.Port, inputSignal.CwPower);
                    ThisChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = PowerCalPortNum;
                }
                SubscribeEvents(true);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetTargetPower of PowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Picks the same object as SetTargetPower, based on savedSweepType and inputPort.
        /// Unsubscribing only reaches that object if both fields still hold the values they had at
        /// subscription.
        /// </summary>
        private void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                if (savedSweepType == SweepTypeEnum.PowerSweep)
                {
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].LinearPowerCal.CalStatusEvent += new EventHandler<OneParamEventArg<CalStatus>>(PowerCal_CalStatusEvent);
                }
                else
                {
                    ThisChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection[inputPort].FlatTestPort.CalStatusEvent += new EventHandler<OneParamEventArg<CalStatus>>(PowerCal_CalStatusEvent);
                }
            }
            else
            {
                if (savedSweepType == SweepTypeEnum.PowerSweep)
                {
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].LinearPowerCal.CalStatusEvent -= PowerCal_CalStatusEvent;
                }
                else
                {
                    ThisChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection[inputPort].FlatTestPort.CalStatusEvent -= PowerCal_CalStatusEvent;
                }
            }
        }

        /// <summary>
        /// CalComplete and CalCompleteFP set success. Any other status clears it, so a later abort
        /// after a completion turns it back to false.
        /// </summary>
        private void PowerCal_CalStatusEvent(object sender, OneParamEventArg<CalStatus> e)
        {
            switch (e.Arg1)
            {
                case CalStatus.CalComplete:
                case CalStatus.CalCompleteFP:
                    calCompletedSuccessfully = true;
                    break;
                case CalStatus.Aborted:
                case CalStatus.NoRFPower:
                default:
                    calCompletedSuccessfully = false;
                    break;
            }
        }

        /// <summary>
        /// Sets a two-point frequency range spanning both signals' CW frequencies and switches to
        /// the mixer power calibration sweep type. It sets the power sweep point count to
        /// DataPoints and programs the input port's power sweep. The above-54G powers get the same
        /// values as the normal ones.
        /// </summary>
        private void SetChannelSettingToMFGC()
        {
            try
            {
                //Set Frequency Configuration to the parameters we need
                double startFreq = inputSignal.CWFreq;
                double stopFreq = outputSignal.CWFreq;
                // Orders the range low to high. For example, input 3 GHz and output 1 GHz gives
                // start 1 GHz and stop 3 GHz, the same as when the two are the other way round.
                if (outputSignal.CWFreq < inputSignal.CWFreq)
                {
                    startFreq = outputSignal.CWFreq;
                    stopFreq = inputSignal.CWFreq;
                }

                // The sweep type is set before the frequency and power values that follow.
                ThisChannel.CurrentApplication.SweepType = SweepTypeEnum.MixerPowerCalibration;
                ThisChannel.CurrentApplication.LinearFrequencySweep.Frequency.StopFreq = stopFreq;
                ThisChannel.CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = startFreq;
                ThisChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = 2;

                //Set power sweep
                ThisChannel.TransmisionReflection.LinearPowerSweep.NumPoints = parent.DataPoints;

                //Set Input signal power
                if (inputSignal.PowerMixerMode == MixerMode.Normal)
                {
                    // Normal mode sweeps the input port power from StartPwr to StopPwr.
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StartPower = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StartPowerAbove54G = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StopPower = inputSignal.StopPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StopPowerAbove54G = inputSignal.StopPwr;
                }
                else
                {
                    // Any mode other than Normal turns single power on at StartPwr, but still
                    // writes the start and stop powers.
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].IsSinglePowerOn = true;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StartPower = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StartPowerAbove54G = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].SinglePowerValue = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].SinglePowerValueAbove54G = inputSignal.StartPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StopPower = inputSignal.StopPwr;
                    ThisChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[inputPort].StopPowerAbove54G = inputSignal.StopPwr;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettingToMFGC for MixerPowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// The list is built with points + 1 slots, all starting at 0.0. If StartFreq is above
        /// StopFreq, the positions are computed low to high and then copied in reverse. For
        /// example, pts = 3 with start 3 GHz and stop 1 GHz gives the first three slots from high
        /// to low, and the last slot holds the -1.0 end marker. Errors are
        /// logged, and freqList may be left partly filled.
        /// </summary>
        private void GenerateFreqList(ref List<double> freqList, Int32 pts, IMixerSignalSetup signal)
        {
            try
            {
                double current, index, stepSize;
                int pointsCalc, points;
                bool fixedPtMode = true;

                //Calculate Step Size
                MixerHelperFunctions.GetAppropriateCwMode(signal);
                // The number of points comes from the pts argument, not from the signal.
                points = pts;
                stepSize = 0.0;
                bool increaseFreq = false;
                // When start is above stop, the ends are swapped so the list is computed low to
                // high, and increaseFreq marks it for reversal afterwards.
                if (signal.StartFreq > signal.StopFreq)
                {
                    current = signal.StopFreq;
                    index = signal.StartFreq;
                    increaseFreq = true;
                }
                else
                {
                    current = signal.StartFreq;
                    index = signal.StopFreq;
                }
                // The number of intervals is one less than the number of points; for example, 3
                // points give 2 intervals. FindStepSize returns the step and positions through its
                // ref arguments.
                pointsCalc = points - 1;
                int positions = points;
                ActionHelper.FindStepSize(current, index, pointsCalc, ref positions, ref stepSize);

                //Fill up Freq List
                freqList = new List<double>(points + 1);
                List<double> tmpList = null;
                if (increaseFreq)
                {
                    tmpList = new List<double>(points + 1);
                    for (int count = 0; count < points + 1; count++)
                    {
                        freqList.Add(0.0);
                        tmpList.Add(0.0);
                    }
                }
                else
                {
                    for (int count = 0; count < points + 1; count++)
                    {
                        freqList.Add(0.0);
                    }
                }

                if (fixedPtMode)
                {
                    if (increaseFreq)
                    {
                        ActionHelper.CalculatePositionalList(positions, points, current, index, stepSize, tmpList);
                        // Copies in reverse. With points = 3, freqList[0] = tmpList[2],
                        // freqList[1] = tmpList[1] and freqList[2] = tmpList[0]; the last slot of
                        // tmpList is not copied.
                        int startIdx = points - 1;
                        for (int count = 0; count < points; count++)
                        {
                            freqList[count] = tmpList[startIdx - count];
                        }
                    }
                    else
                    {
                        ActionHelper.CalculatePositionalList(positions, points, current, index, stepSize, freqList);
                    }
                    // Written after the frequencies, into the extra slot.
                    freqList[points] = -1.0;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in GeneratefreqList of PowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Builds a single frequency-based segment with a discrete list. The list holds the input
        /// frequencies, then the output frequencies, then -1, and is then sorted and deduplicated.
        /// Both ports get their signal's CwPower. If the two signals share a port, the output power
        /// wins because it is written later. The sweep type is switched to SegFrequencySweep last.
        /// </summary>
        private void SetChannelSettingToDiscreteFillSegmentedSweep()
        {
            try
            {
                IFreqBasedSegmentedSweep freqBasedSeg = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearSegmentedSweep.FreqBased;
                freqBasedSeg.ClearAllSegments();
                freqBasedSeg.AddSegment();

                List<double> sysSigFreqList = new List<double>();
                List<double> loFreqList = new List<double>();

                float inputSrcPower = inputSignal.CwPower;
                float outputSrcPower = outputSignal.CwPower;
                if (inputSignal.MixerMode == MixerMode.Cw)
                {
                    sysSigFreqList.Add(inputSignal.CWFreq);
                }
                else
                {
                    GenerateFreqList(ref sysSigFreqList, Parent.DataPoints, inputSignal);
                    // Removes the end marker so the combined list ends up with exactly one marker,
                    // added after both lists are joined.
                    sysSigFreqList.Remove(-1.0);
                }

                if (outputSignal.MixerMode == MixerMode.Cw)
                {
                    loFreqList.Add(outputSignal.CWFreq);
                }
                else
                {
                    GenerateFreqList(ref loFreqList, Parent.DataPoints, outputSignal);
                    loFreqList.Remove(-1.0);
                }

                for (int idx = 0; idx < loFreqList.Count; idx++)
                {
                    sysSigFreqList.Add(loFreqList[idx]);
                }

                sysSigFreqList.Add(-1.0);
                // Counts entries without the marker. For example, input {1, 2, 3} and output {2}
                // give {1, 2, 3, 2, -1}, so listCnt is 4.
                int listCnt = sysSigFreqList.Count - 1;

                HelperFunctions.SortAndDedupeFreqList(ref sysSigFreqList, ref listCnt);
                // If the helper reports fewer entries, the leftover entries between that count and
                // the last element are removed. In the example, a count of 3 removes one entry at
                // index 3 and keeps the last element.
                if (listCnt < sysSigFreqList.Count - 1)
                {
                    sysSigFreqList.RemoveRange(listCnt, sysSigFreqList.Count - listCnt - 1);
                }

                ((FrequencyBaseSegmentedSweep)freqBasedSeg).SetDiscreteFreqList(sysSigFreqList);

                (freqBasedSeg)[0].PowerCollections[inputPort].SrcPower = inputSrcPower;
                (freqBasedSeg)[0].PowerCollections[inputPort].SrcPowerAbove54G = inputSrcPower;
                (freqBasedSeg)[0].PowerCollections[outputPort].SrcPower = outputSrcPower;
                (freqBasedSeg)[0].PowerCollections[outputPort].SrcPowerAbove54G = outputSrcPower;
                // The range is widened to the maximum after the discrete list and port powers are
                // set.
                freqBasedSeg.SetRangeToMax();

                ThisChannel.CurrentApplication.SweepType = SweepTypeEnum.SegFrequencySweep;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettingToSegmentedSweep for MixerPowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Builds an index-based sweep with segment 0 for the input signal and segment 1 for the
        /// output signal. A CW segment is fixed at its CW frequency with one point. A swept segment
        /// uses the signal's start and stop with DataPoints points. Both segments carry the same
        /// port powers, and the sweep type ends as SegPowerSweep.
        /// </summary>
        private void SetChannelSettingToSegmentedSweep()
        {
            try
            {
                IIndexBasedSegmentedSweep idxBasedSeg = SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.LinearSegmentedSweep.IndexBased;
                idxBasedSeg.ClearAllSegments();
                idxBasedSeg.AddSegment();

                float inputSrcPower = inputSignal.CwPower;
                float outputSrcPower = outputSignal.CwPower;
                if (inputSignal.MixerMode == MixerMode.Cw)
                {
                    idxBasedSeg[0].StartFreq = inputSignal.CWFreq;
                    idxBasedSeg[0].StopFreq = inputSignal.CWFreq;
                    idxBasedSeg[0].CwMode = true;
                    idxBasedSeg[0].CwFreq = inputSignal.CWFreq;
                    idxBasedSeg[0].PowerCollections[inputPort].SrcPower = inputSrcPower;
                    idxBasedSeg[0].PowerCollections[inputPort].SrcPowerAbove54G = inputSrcPower;
                    idxBasedSeg[0].PowerCollections[outputPort].SrcPower = outputSrcPower;
                    idxBasedSeg[0].PowerCollections[outputPort].SrcPowerAbove54G = outputSrcPower;
                    idxBasedSeg[0].NumPoints = 1;
                }
                else
                {
                    //Non-CW mode
                    idxBasedSeg[0].StartFreq = inputSignal.StartFreq;
                    // For a swept segment the frequencies come from the signal's StartFreq and
                    // StopFreq.
                    idxBasedSeg[0].StopFreq = inputSignal.StopFreq;
                    idxBasedSeg[0].PowerCollections[inputPort].SrcPower = inputSrcPower;
                    idxBasedSeg[0].PowerCollections[inputPort].SrcPowerAbove54G = inputSrcPower;
                    idxBasedSeg[0].PowerCollections[outputPort].SrcPower = outputSrcPower;
                    idxBasedSeg[0].PowerCollections[outputPort].SrcPowerAbove54G = outputSrcPower;
                    idxBasedSeg[0].NumPoints = Parent.DataPoints;
                }

                if (outputSignal.MixerMode == MixerMode.Cw)
                {
                    idxBasedSeg[1].StartFreq = outputSignal.CWFreq;
                    idxBasedSeg[1].StopFreq = outputSignal.CWFreq;
                    idxBasedSeg[1].CwMode = true;
                    idxBasedSeg[1].CwFreq = outputSignal.CWFreq;
                    idxBasedSeg[1].PowerCollections[inputPort].SrcPower = inputSrcPower;
                    idxBasedSeg[1].PowerCollections[inputPort].SrcPowerAbove54G = inputSrcPower;
                    idxBasedSeg[1].PowerCollections[outputPort].SrcPower = outputSrcPower;
                    idxBasedSeg[1].PowerCollections[outputPort].SrcPowerAbove54G = outputSrcPower;
                    idxBasedSeg[1].NumPoints = 1;
                }
                else
                {
                    //Non-CW mode
                    idxBasedSeg[1].StartFreq = outputSignal.StartFreq;
                    // Same as segment 0, but using the output signal's frequencies.
                    idxBasedSeg[1].StopFreq = outputSignal.StopFreq;
                    idxBasedSeg[1].PowerCollections[inputPort].SrcPower = inputSrcPower;
                    idxBasedSeg[1].PowerCollections[inputPort].SrcPowerAbove54G = inputSrcPower;
                    idxBasedSeg[1].PowerCollections[outputPort].SrcPower = outputSrcPower;
                    idxBasedSeg[1].PowerCollections[outputPort].SrcPowerAbove54G = outputSrcPower;
                    idxBasedSeg[1].NumPoints = Parent.DataPoints;
                }

                // All defined segments are turned on and the range is widened before the sweep
                // type is changed.
                idxBasedSeg.TurnOnAllDefineSegments();
                idxBasedSeg.SetRangeToMax();
                ThisChannel.CurrentApplication.SweepType = SweepTypeEnum.SegPowerSweep;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in SetChannelSettingToSegmentedSweep for MixerPowerCalAssistant.", ex);
            }
        }

        /// <summary>
        /// Valid only after InitializeSettings has set inputPort.
        /// </summary>
        public PortNumberEnum PowerCalPortNum
        {
            get { return inputPort; }
        }

        /// <summary>
        /// Stays false until a completion status arrives, and is reset at the start of each
        /// calibration setup.
        /// </summary>
        public bool CalCompletedSuccessfully
        {
            get { return calCompletedSuccessfully; }
        }
    }
}
