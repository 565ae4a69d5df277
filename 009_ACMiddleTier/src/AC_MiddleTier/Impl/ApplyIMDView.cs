using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.Utilities;

using AC_MiddleTier.Impl.Sweep;
using CenterSpace.NMath.Core;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The live IMD view for a channel. Every setting change is mirrored to CounterIMDView, and
    /// when the view is on, a stop/start sweep is queued through the ActionClass flags.
    /// </summary>
    [Serializable]
    class ApplyIMDView : IMDView, System.Runtime.Serialization.ISerializable
    {
        #region Private members

        /// <summary>
        /// Because of hardware limitation, some measurement don't allow settting start stop freq.
        /// Therefore, we need to use center/span to simulate freq list mode.  When we need to 
        /// stop/resume acquisition, we want to pick up right where we left off.  This is the variable
        /// to indicate whether we need to start from beginning. 
        /// </summary>
        bool needToAllocatePowerValues = true;

        /// <summary>
        /// Kept sorted so that ToneFreqIdx, rebuilt from it, always lists tone indices in the set's
        /// order.
        /// </summary>
        SortedSet<ReceiverSweepLocation> receiverSweepLocations;
        List<MTEnum.IMDTonesFreqIdx> toneFreqIdx;

        /// <summary>
        /// Will be used by IMDView to determine the dropdown list for each tone(note that second source would
        /// have a longer list) and user list(s) to use for sweep(the first dropdwon list would have the third
        /// source list in addition to the external and internal ones in it).
        /// </summary>
        IIMDViewConfigurationHelper configurationHelper;

        /// <summary>
        /// While true, port power changes are ignored, so bulk setting of channel settings does not
        /// trigger per-tone power updates.
        /// </summary>
        private bool inSettingChannelSettings;

        /// <summary>
        /// Guards processIMDData. Both the getter and the setter take it with a 30 second timed
        /// lock.
        /// </summary>
        object synchObject = new object();
        private bool processIMDData;
        #endregion

        #region Constructors

        /// <summary>
        /// ApplyIMDView constructor 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="chanNum"></param>
        public ApplyIMDView(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port)
            : base(type, chanNum, is4Port)
        {
            this.ReceiverSweepLocations = new SortedSet<ReceiverSweepLocation>();
            // One source by default, or two when the second-source option is installed. The helper
            // sizes its tone dropdowns from this count.
            int numSources = 1;
            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                numSources++;
            }
            this.ConfigurationHelper = new IMDViewConfigurationHelper(numSources, this.ActionClass.ChannelComponents, this);
            return;
        }

        #endregion Constructors

        #region Serialization

        /// <summary>
        /// ApplyIMDView deserialization constructior. 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ApplyIMDView(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }



        /// <summary>
        /// support serialize
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch (Exception e)
            {
            }
        }
        #endregion Serialization

        #region Executing the channel
        /// <summary>
        /// Queues stop, start, buffer clear and averaging reset, then marks the channel out of sync
        /// with the DSP so the flags are acted on.
        /// </summary>
        public void RestartIMDSweepForTrigger()
        {
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount);
            // The sync reset comes before SettingChanges so the queued flags are seen as pending
            // work.
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }
        #endregion Executing the channel

        #region Internal Members
        internal bool InSettingChannelSettings
        {
            get { return inSettingChannelSettings; }
            set { inSettingChannelSettings = value; }
        }

        internal bool NeedToAllocatePowerValues
        {
            get
            {
                return this.needToAllocatePowerValues;
            }
            set
            {
                this.needToAllocatePowerValues = value;
            }
        }

        internal IIMDViewConfigurationHelper ConfigurationHelper
        {
            get { return configurationHelper; }
            set { configurationHelper = value; }
        }

        /// <summary>
        /// This is a convenient function to make sure that for this channel multiple source bands 
        /// (IMDViewMSBandList) and the digital filter band are in sync.
        /// </summary>
        internal IMultipleSrcBand MSBandDigFilter
        {
            get
            {
                return this.ConfigurationHelper.MSBandDigFilter;
            }
            set
            {
                this.ConfigurationHelper.MSBandDigFilter = value;
            }
        }

        /// <summary>
        /// A convenient function to access external IMDViewMSBands Lists in the ConfigurationHelper.UserMSBandLists
        /// </summary>
        internal List<IIMDViewMSBands> IMDViewUserMSBandList
        {
            get
            {
                return this.ConfigurationHelper.UserMSBandList;
            }
            set
            {
                this.ConfigurationHelper.UserMSBandList = value;
            }
        }

        /// <summary>
        /// A convenient function to access internal IMDViewMSBands Lists in the ConfigurationHelper.UserMSBandLists
        /// </summary>
        internal List<IIMDViewMSBands> IMDViewMSBandList
        {
            get
            {
                return this.ConfigurationHelper.MSBandList;
            }
            set
            {
                this.ConfigurationHelper.MSBandList = value;
            }
        }

        /// <summary>
        /// The ChannelSetup, which contains selected points in the frequency points of the channel,
        /// that the DSP will ignore during the data acquisition, after data collection. We skip the setups 
        /// for which a power value has already been acquired. This collection consists of the indices of 
        /// the receiver frequency points.
        /// </summary>
        internal SortedSet<ReceiverSweepLocation> ReceiverSweepLocations
        {
            get { return this.receiverSweepLocations; }
            set 
            { 
                this.receiverSweepLocations = value;
                // Assigning a new set always rebuilds ToneFreqIdx, so the two stay consistent.
                // Mutating the set in place does not.
                this.RegenerateToneFreqIdx();
            }
        }


        internal void RegenerateToneFreqIdx()
        {
            // A null set leaves the previous toneFreqIdx list unchanged, including null if it was
            // never built.
            if (this.receiverSweepLocations != null)
            {
                this.toneFreqIdx = new List<MTEnum.IMDTonesFreqIdx>();
                foreach (ReceiverSweepLocation loc in this.receiverSweepLocations)
                {
                    this.toneFreqIdx.Add(loc.ReceiverFrequencyArrayIndex);
                }
            }
        }

        /// <summary>
        /// This set of tone frequency indecies is obtained form the ReceiverSweepLocation,
        /// and it contains all the IMD tone compnents, in the sweep.
        /// </summary>
        internal List<MTEnum.IMDTonesFreqIdx> ToneFreqIdx
        {
            get 
            {
                return this.toneFreqIdx;
            }
        }
        #endregion Internal Members

        #region Channel Settings

        /// <summary>
        /// implementation of ChanAcqSettings
        /// </summary>
        /// <param name="clone"></param>
        internal override void InitializeFromClone(IIMDView clone)
        {

            try
            {
                if (clone != null)
                {
                    //Clone the channel settings
                    base.InitializeFromClone(clone);
                    //Change the current channel settings
                    if (this.IsOn)
                    {
                        // During recall or initialization the settings are applied with a sweep
                        // stop; otherwise they go through the normal per-channel path.
                        if (SystemControl.Instance.InRecallState || SystemControl.Instance.InitializationPhase)
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep(this, true);
                        }
                        else
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettings(this.chanNum, this, true);
                        }
                    }
                    //Generate the event that the IMDView's Is On has changed
                    this.FireIsOnEvent();

                    /* if we are turning it on, we may be in a multichannel 
                     * situation so we need to reconfigure the multichannel settings*/
                    SystemControl.Instance.ReconfigureSweepMultiChannelAtDSPSide();

                    // Set the Gain Ranging settings
                    ((GainRanging)this.ActionClass.ChannelComponents.GainRanging).SetGRSettingsWhenSwitchingIMDViewOnOff(); 
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
                //error seem to jam the middle tier, so drop it
            }
            finally
            {
                // Runs even when cloning failed, so the UI, marker mode and limit mode are
                // refreshed whenever the view ends up on.
                try
                {
                    if (this.IsOn)
                    {
                        SystemControl.Instance.ChannelCollection[chanNum].InformUIToUpdateChannelInfo();
                        ((ApplicationBase)SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication).InformMarkerModeChange();
                        ((ApplicationBase)SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication).InformLimitModeChange();
                    }
                }
                catch (Exception)
                { 
                }

            }
        }

        /// <summary>
        /// This overriden implementation of ChanAcqSettings handles peculiarities;
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                // Queues the full set of frequency, config and sweep actions, so the channel is
                // rebuilt from scratch after defaults.
                this.SetAppropriateActionWhenSwitching();

                /* if we are turning it on, we may be in a multichannel 
                 * situation so we need to reconfigure the multichannel settings*/
                SystemControl.Instance.ReconfigureSweepMultiChannelAtDSPSide();
                //Generate the event that the IMDView's Is On has changed
                this.FireIsOnEvent();
            }
            catch (Exception)
            {
                //error seem to jam the middle tier, so drop it
            }
        }


        #endregion Channel Settings

        internal Boolean ProcessIMDData
        {
            get
            {
                Boolean tempProcessIMDData;

                // The result is true only when processing was requested and the view is on.
                // Turning the view off stops processing without clearing the flag.
                using (TimedLock.Lock(this.synchObject, new TimeSpan(0, 0, 30)))
                {
                    if (this.processIMDData && this.IsOn)
                    {
                        tempProcessIMDData = true;
                    }
                    else
                    {
                        tempProcessIMDData = false;
                    }
                }
                return tempProcessIMDData;
            }
            set
            {
                using (TimedLock.Lock(synchObject, new TimeSpan(0, 0, 30)))
                {
                    this.processIMDData = value;
                }
            }
        }

        public override MTEnum.ExtModuleCtrlType ExtModuleType
        {
            get
            {
                return this.extModuleType;

            }
            set
            {
                try
                {
                    if (this.extModuleType != value)
                    {
                        this.extModuleType = value;

                        // The paired view is written only when it differs. Once both views agree,
                        // mirroring stops.
                        if (CounterIMDView.ExtModuleType != value)
                        {
                            CounterIMDView.ExtModuleType = value;
                        }

                        if (this.isOn)
                        {
                            if (!IsInModBB)
                            {
                                this.SetFirstTimeCondorFlags(true);
                            }
                            else
                            {
                                // In ModBB with Condor mode, the centre start and stop frequencies
                                // are forced back into range for the new module type and written
                                // back.
                                long tempcenterFrequency = 0;
                                long tempStopFrequency = 0;
                                MTEnum.IMDSweepModeEnum sweepModeEnum = this.SweepMode;
                                if (sweepModeEnum == MTEnum.IMDSweepModeEnum.Condor)
                                {
                                    tempcenterFrequency = this.SweptFrequency.CenterStartFreq;
                                    tempStopFrequency = this.SweptFrequency.CenterStopFreq;
                                    this.ForceStartStopCenterFrequencyForCondorMode(ref tempcenterFrequency,
                                        ref tempStopFrequency, false);
                                    this.SweptFrequency.CenterStartFreq = tempcenterFrequency;
                                    this.SweptFrequency.CenterStopFreq = tempStopFrequency; 
                                }
                            }

                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep(this);

                        }
                        // Runs whether or not the view is on, so the spectrum centre is seeded the
                        // first time ModBB is entered.
                        if (this.IsInModBB)
                        {
                            AdjustSpectrumViewCenterFrequency();
                        }
                    }

                }
                catch (Exception)
                {

                }

            }
        }

        internal void UpdateChannelTraces()
        {
            int numberOfDisplay = 0;
            try
            {
                // Walks the 16 traces from TraceA, copying each response's display flag onto the
                // channel trace.
                for (MTEnum.TraceEnum i = MTEnum.TraceEnum.TraceA; (int)i < 16; i++)
                {
                    if (this.ResponseSetups[i].IsDisplay)
                    {
                        ((Trace)this.ChannelComponents.TraceCollection[i]).IsDisplay = true;
                        numberOfDisplay++;
                    }
                    else
                    {
                        ((Trace)this.ChannelComponents.TraceCollection[i]).IsDisplay = false;
                    }
                }

                //Condor has to has at least one trace visible, default to A
                if (numberOfDisplay == 0)
                {
                    this.ResponseSetups[MTEnum.TraceEnum.TraceA].IsDisplay = true;
                    ((Trace)this.ChannelComponents.TraceCollection[(int)MTEnum.TraceEnum.TraceA]).IsDisplay = true;
                    numberOfDisplay = 1;
                }

                this.ChannelComponents.TraceCollection.NumberOfDisplayTrace = numberOfDisplay;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error occurred while in updateChannelTraces", e);
                // The error is logged and rethrown, so callers still see the failure.
                throw e;
            }
        }
        /// <summary>
        /// After we return from a Backup state, we want this channel to be setup and ready
        /// for re-execution.  We by-pass any IsOn effect because we may have caused a
        /// recursive state as we switched between channels. 
        /// </summary>
        internal void SetAppropriateActionWhenSwitching()
        {
            // The full action set: frequency lists, measurement config, buffer reconfiguration,
            // gain ranging, translation and generator config, plus a sweep restart.
            this.ActionClass.ActionFlag.SetOn(
                (AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateFreqList
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqList
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasConfig
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqIndex
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ReconfigureDataBuffer
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendIFGainRangingConfig
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateRcvrFreqList
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig
                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendGenChannelConfig));
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }

        /// <summary>
        /// A lighter restart than SetAppropriateActionWhenSwitching. Only stop/start, buffer clear
        /// and averaging reset are queued, with no reconfiguration.
        /// </summary>
        internal void SetRestartSweepAction()
        {
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                                                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                                                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                                                    | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount);
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }

        internal void SetChangeDueToPortPowerChange(MTEnum.PortNumberEnum p)
        {
            try
            {
                // Skipped while channel settings are being applied in bulk.
                if (!InSettingChannelSettings)
                {
                    // In Condor mode both swept tones refresh their port power. In spectrum search
                    // only tones with an internal source are refreshed, or both when the sweep
                    // type is single tone.
                    if (this.SweepMode == MTEnum.IMDSweepModeEnum.Condor)
                    {
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).UpdatePortPowerIfNeeded();
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).UpdatePortPowerIfNeeded();
                    }
                    else if (this.IsOn && this.SweepMode == MTEnum.IMDSweepModeEnum.SpectrumSearch)
                    {
                        if (this.SweepType == MTEnum.SweepTypeEnum.SingleTone ||
                            IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(this.Tone1Source))
                            == MTEnum.IntExtSrcTypeEnum.Internal)
                        {
                            ((SpectrumViewTone)this.SpectrumView.ToneSetup[0]).UpdatePortPowerIfNeeded();
                        }
                        if (this.SweepType == MTEnum.SweepTypeEnum.SingleTone ||
                            IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(this.Tone2Source))
                            == MTEnum.IntExtSrcTypeEnum.Internal)
                        {
                            ((SpectrumViewTone)this.SpectrumView.ToneSetup[1]).UpdatePortPowerIfNeeded();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetChangeDueToPortPowerChange.", e);
            }
        }
        public override Boolean IsOn
        {
            get
            {
                return this.isOn;
            }
            set
            {
                try
                {
                    // The old state is captured before the base setter runs, so an on-to-off
                    // transition can be detected.
                    Boolean oldState = base.IsOn;
                    base.IsOn = value;

                    if (value)
                    {
                        // then we have just been turned on, so check the sweep mode to see if we need to reset the Center Freq.
                        if (this.SweepMode == MTEnum.IMDSweepModeEnum.SpectrumSearch)
                        {
                            AdjustSpectrumViewCenterFrequency();
                        }
                    }

                    if (!this.isOn)
                    {
                        // Only on a true on-to-off transition is the pre-IMD setup recalled and
                        // the IMD validator spec reset.
                        if (oldState)
                        {
                            SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.IMDBackup.RecallSetupWhenIMDIsOff();
                            AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance.ChannelActionsList[(int)chanNum].ActiveAppActionObj.ResetIMDValidatorSpec();
                        } // END: if (oldState)
                    }
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    // Argument errors reach the caller only in normal operation. During preset,
                    // initialization or recall they are logged instead.
                    if (!SystemControl.Instance.IsInPresetState &&
                        !SystemControl.Instance.InitializationPhase &&
                        !SystemControl.Instance.InRecallState)
                    {
                        throw ex;
                    }
                    else
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in IsOn of ApplyIMDView.", ex);
                    }
                }
                catch (Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in IsOn of ApplyIMDView.");
                }
                finally
                {
                    // The finally block always runs. Even when the state change failed, it queues
                    // the full action set, reconfigures multichannel and fires the IsOn event.
                    if (value)
                    {
                        // When we switch sweep mode, set default, or fist time IMD view is ON, we need to drive the simple source control.
                        // But because the simple source control doesn't get the MainTone by itself, It should be just one simple control if we use only
                        // the MainTone here. Otherwise the format of simple source control is two source controls with LO for now.
                        this.ActionClass.ChannelComponents.MultipleSourceControl.TurnSimpleControlFormatOff();
                    }

                    this.SetAppropriateActionWhenSwitching();

                    /* if we are turning it on, we may be in a multichannel 
                     * situation so we need to reconfigure the multichannel settings*/
                    SystemControl.Instance.ReconfigureSweepMultiChannelAtDSPSide();

                    //Generate the event that the IMDView's Is On has changed
                    this.FireIsOnEvent();
                }

            }
        }
        IIMDViewBackup Backup
        {
            get
            {
                IApplication app = SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication;
                return app.IMDBackup; 
            }
        }

        /// <summary>
        /// If we are in SpectrumViewMode, we need to adjust the frequencies between starting and stopping,
        /// to make sure that it stays in bound, and that it will not have to reposition when we change sweep mode.
        /// </summary>
        /// <param name="minFreq"></param>
        /// <param name="maxFreq"></param>
        /// <returns></returns>
        public long GetSpectrumViewCenterFrequency(long minFreq, long maxFreq)
        {
            // Only spectrum search moves the centre; other modes return it unchanged. Each pass
            // sets the centre to the bound plus or minus the offset from ForceCenterFrequency, so
            // the loop ends only once that offset moves the centre past the bound.
            if (this.SweepMode == MTEnum.IMDSweepModeEnum.SpectrumSearch)
            {
                while (this.SpectrumView.CenterFrequency <= minFreq)
                {
                    AdjustSpectrumViewCenterFrequency(minFreq, true);
                }

                // The goal of this loop is to keep going until we position the frequencies
                // so that we are not too close to the stop frequency, which would not put all the IM's
                // in play.
                while (this.SpectrumView.CenterFrequency >= maxFreq)
                {
                    AdjustSpectrumViewCenterFrequency(maxFreq, false);
                }
            }
            return this.SpectrumView.CenterFrequency;
        }

        private void AdjustSpectrumViewCenterFrequency()
        {
            // Seeds the centre only once per ModBB visit. The L suffix keeps 75 * 1000000000 in
            // long arithmetic, giving 75000000000 with no int overflow.
            if (this.IsInModBB && this.firstTimeInCondorSpectrum)
            {
                this.firstTimeInCondorSpectrum = false;
                this.SpectrumView.CenterFrequency = 75 * 1000000000L;
                this.CounterIMDView.SpectrumView.CenterFrequency = 75 * 1000000000L;
            }
        }

        private void AdjustSpectrumViewCenterFrequency(long frequency, bool shiftUp)
        {
            long ctrFreq = this.SpectrumView.CenterFrequency;

            // The centre is set on both this view and the paired view, so the two never disagree.
            ForceCenterFrequency(ref ctrFreq, frequency, shiftUp);
            
            this.SpectrumView.CenterFrequency = ctrFreq;
            this.CounterIMDView.SpectrumView.CenterFrequency = ctrFreq;
        }

        /// <summary>
        /// Sets the centre at an offset from the frequency, scaled by the max order and the main
        /// tone delta. For a delta from 1e6 to 15e6 inclusive, the offset is (0.5*order+1)*delta:
        /// with order 5 and delta 10e6, that is 3.5*10e6 = 35000000.
        /// </summary>
        public void ForceCenterFrequency(ref long centerFreq, long frequency, bool shiftUp)
        {
            double maxOrder = (double)this.SpectrumView.MaxOrder;
            if (this.SpectrumView.MainToneDelta >= 1e6 && this.SpectrumView.MainToneDelta <= 15e6)
            {
                if (shiftUp)
                {
                    centerFreq = frequency + (long)((0.5 * maxOrder + 1) * this.SpectrumView.MainToneDelta);
                }
                else
                {
                    centerFreq = frequency - (long)((0.5 * maxOrder + 1) * this.SpectrumView.MainToneDelta);
                }
            }
            else
            {
                // Outside that range, the offset is 5*order*delta/9, rounded to whole units. With
                // order 5 and delta 20e6: 500e6/9 = 55555555.6, which rounds to 55555556.
                if (shiftUp)
                {
                    centerFreq = (long)(Math.Round(frequency + 5 * maxOrder * this.SpectrumView.MainToneDelta / 9, 0));
                }
                else
                {
                    centerFreq = (long)(Math.Round(frequency - 5 * maxOrder * this.SpectrumView.MainToneDelta / 9, 0));
                }
            }
        }

        public override MTEnum.IMDSweepModeEnum SweepMode
        {
            get
            {
                return base.SweepMode;
            }
            set
            {
                // The old mode is kept so the backup is saved or recalled only on a real change.
                MTEnum.IMDSweepModeEnum oldValue = base.SweepMode;
                base.SweepMode = value;

                if (value == MTEnum.IMDSweepModeEnum.SpectrumSearch)
                {
                    this.AdjustSpectrumViewCenterFrequency();
                }

                if (CounterIMDView.SweepMode != value)
                {
                    CounterIMDView.SweepMode = value;
                }

                // The paired view takes the GUI-facing sweep type, not the underlying one.
                if (CounterIMDView.SweepType != this.ActualSweepType)
                {
                    CounterIMDView.SweepType = this.ActualSweepType;
                }
 
                if( oldValue != value && isOn ) // restartsweep 
                {
                    // Entering spectrum search saves the linear frequency setup. Leaving it
                    // recalls that setup, so the channel returns to its prior sweep.
                    if (base.SweepMode == MTEnum.IMDSweepModeEnum.SpectrumSearch)
                    {
                        ((LinearFreqBackup)this.Backup.LinearFreqBackup).NeedToSaveSetup = true;
                        ((LinearFreqBackup)this.Backup.LinearFreqBackup).SaveSetup(this.ChannelComponents);
                    }                    
                    else
                    {
                        ((LinearFreqBackup)this.Backup.LinearFreqBackup).RecallSetup((MTEnum.SegSweepType)0, this.ChannelComponents); 
                    }
                }

                // The settings are reapplied with a sweep stop on every assignment, even an
                // unchanged one.
                SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep(this);
            }
        }

        /// <summary>
        /// The "actual" sweep type is the one being used in the GUI, as opposed to the 
        /// underlying sweepType, which is the LO's advertised sweeptype, and is being used 
        /// immediately in the setup and DSP, making all the shadow variables happy.
        /// </summary>
        internal MTEnum.SweepTypeEnum ActualSweepType
        {
            get
            {
                return base.SweepType;
            }
            set
            {
                if (sweepType != value)
                {
                    // The requested type may be replaced with one that suits the current sweep
                    // mode before it is stored.
                    HelperClass.IsSweepTypeAppropriate(sweepMode, sweepType, ref value);
                    sweepType = value;
                    if (CounterIMDView.SweepType != value)
                    {
                        CounterIMDView.SweepType = value;
                    }
                    SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep(this);
                }
            }
        }


        public override MTEnum.SweepTypeEnum SweepType
        {
            get
            {
                return sweepType;
            }
            set
            {
                if (sweepType != value)
                {
                    base.SweepType = value;

                    if (CounterIMDView.SweepType != value)
                    {
                        CounterIMDView.SweepType = value;
                    }

                    //Restart sweep
                    SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep(this);
                }
            }
        }

        public override Boolean IsInDefineMode
        {
            // Disable this for this class
            get
            {
                return false;
            }
            set
            {
                // DO Nothing,  this is a dummy function to support the base class
            }
        }

        internal uint ActualNumberOfPoints
        {
            get
            {
                uint numPoints = 0;
                switch (this.SweepMode)
                {
                    case MTEnum.IMDSweepModeEnum.SpectrumSearch:
                        numPoints = (uint)this.SpectrumView.NumberOfPoints;
                        break;
                    case MTEnum.IMDSweepModeEnum.Condor:
                        numPoints = this.SweptFrequency.NumberOfPoints;
                        break;
                    case MTEnum.IMDSweepModeEnum.FreqList:
                    default:
                        numPoints = this.SweptFrequency.NumberOfPoints;
                        break;
                }
                return numPoints;
            }
            set
            {
                this.ConfigureNumPoints(value);
            }
        }

        /// <summary>
        ///   Special function for IMDView which will set the numPoints
        ///   correctly based on mode.
        /// </summary>
        /// <param name="value"></param>
        protected override void SetNumPoints(uint value)
        {
            // The comparison is against the count for the current mode, so the same value set in
            // another mode is not treated as a change.
            uint actualValue = this.ActualNumberOfPoints;
            if (value != actualValue)
            {
                uint returnValue = 0;
                // This throws if the value is bad
                try
                {
                    this.ValidateNumPoints(value, out returnValue);
                }
                catch (Exception e)
                {
                    // A refused count keeps the old one.
                    returnValue = actualValue;
                    throw e;
                }
                finally
                {
                    // Validation method will set the value to something in spec
                    // therefore always set it to make sure CH library is in sync
                    if (actualValue != returnValue)
                    {
                        if (this.SweepMode == MTEnum.IMDSweepModeEnum.SpectrumSearch)
                        {
                            ((SpectrumViewSetup)this.SpectrumView).NumberOfPoints = returnValue;
                        }
                        else if (this.SweepMode == MTEnum.IMDSweepModeEnum.Condor)
                        {
                            this.SweptFrequency.NumberOfPoints = returnValue;
                        }
                        else
                        {
                            this.SweptFrequency.NumberOfPoints = returnValue;
                        }
                    }
                }
            }
        }

        internal void ConfigureNumPoints(uint value)
        {
            try
            {
                uint oldNumPoints = this.ActualNumberOfPoints;
                this.SetNumPoints(value);

                //While we are in multiSeg on IMDView, we should not update channel's LinearFrequencySweep
                if( this.CChannel != null && 
                    this.CChannel.CurrentApplication.LinearFrequencySweep != null && 
                    this.CChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints != value)
                {
                    this.CChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = (int)value;
                }

                if (CounterIMDView.ModeSelectedNumberOfPoints != value)
                {
                    CounterIMDView.ModeSelectedNumberOfPoints = value;
                }

                // A changed count while on means the power value storage must be reallocated and
                // the sweep restarted.
                if (this.IsOn && oldNumPoints != this.ActualNumberOfPoints)
                {
                    this.needToAllocatePowerValues = true;
                    this.SetRestartSweepAction();

                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureNumPoints of ApplyIMDView.", e);
            }


        }

        public override uint ModeSelectedNumberOfPoints 
        {
            get
            {
                //We are saving the ApplyIMDView in recall call. IMDBackup doesn't hold NumberOfPoints directly.
                //We should always return CCHANNEL's number of points while we are not in MultTone SingleTone measurement.
                if (this.CChannel != null && this.CChannel.CurrentApplication.LinearFrequencySweep != null)
                {
                    if (this.SweepModeAndType == MTEnum.IMDSweepModeWithSweepTypeEnum.MultiToneSingleSeg)
                    {
                        return (uint)((ISegmentedSweep)SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.
                            LinearSegmentedSweep.FreqBased).TotalNumPoints;
                    }
                    return (uint)this.CChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints;
                }
              
              return this.ActualNumberOfPoints;
            }
            set
            {
                try
                {
                ActualNumberOfPoints = value;
                }
                catch (Exception)
                {                    
                }
            }
        }

        internal void ConfigureOneAcquisitionMode(long Delta)
        {
            SortedSet<ReceiverSweepLocation> rSweeploc = IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(this.ResponseSetups);
            ReceiverSweepLocation minRcvrLocationWithoutL2 = IMDHelperFunctions.GetMinReceiverLocationWithoutL2(rSweeploc);
            ReceiverSweepLocation maxRcvrLocationWithoutH2 = IMDHelperFunctions.GetMaxReceiverLocationWithoutH2(rSweeploc);

            // The span in receiver index steps between the lowest tone excluding L2 and the
            // highest excluding H2. Four steps with Delta 1e6 give a recording bandwidth of
            // 4000000.
            int totalIMOrders = (int)maxRcvrLocationWithoutH2.ReceiverFrequencyArrayIndex - (int)minRcvrLocationWithoutL2.ReceiverFrequencyArrayIndex;

            long totalRecordingBW = totalIMOrders * Delta;

            if (this.SweepMode == MTEnum.IMDSweepModeEnum.Condor && IMDHelperFunctions.OneAcquisitionIsAllowed(Delta, rSweeploc, totalRecordingBW))
            {
                this.ConfigurationHelper.InitializeSetupForMeasuringSmallDelta(true, MTEnum.DeltaDependentAnalysis.OnDigFilter);
                
                //Also we are calculating SmallDeltaSampleSize according to a moderate sampling rate
                if (this.userDefinedsmallDeltaSampleSize)
                {
                    // A user-chosen sample size wins. Otherwise one is derived from Delta and
                    // copied back to the GUI value.
                    this.ConfigurationHelper.SmallDeltaSampleSize = this.GUIsmallDeltaSampleSize;

                }
                else
                {
                    this.ConfigurationHelper.SmallDeltaSampleSize = this.ModerateSamplingRate(Delta);
                    //Update GUIsmallDeltaSampleSize
                    this.GUIsmallDeltaSampleSize = this.ConfigurationHelper.SmallDeltaSampleSize; // also update GUI local copy.
                }

                //After the SmallDeltaSampleSize is up to date, make sure the local memory storage is allocated for it.
                if (SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData == null)
                {
                    SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData = new float[50000]; //Max possible data recorded for a signle frequency point
                }

            }
            else
            {
                this.ConfigurationHelper.InitializeSetupForMeasuringSmallDelta(false, MTEnum.DeltaDependentAnalysis.Off);
            }
        }

        /// <summary>
        /// This is in place to communicate the actual / real value, while the MainToneIFBW property may communicate
        /// different values based on the sweepMode.
        /// </summary>
        internal long ActualMainToneIFBW
        {
            get
            {
                return this.mainToneIFBW;
            }
        }

        public override long MainToneIFBW
        {
            get
            {
                //We are saving the ApplyIMDView in recall call. IMDBackup doesn't hold firstIFBW value directly.
                //We should always return CCHANNEL's value while we are not in MultTone SingleTone measurement.
                if (this.CChannel != null)
                {
                    return (uint)this.CChannel.CurrentApplication.IFBWVal;
                }

                return this.mainToneIFBW;
            }
            set
            {
                try
                {
                    if (this.ActualMainToneIFBW != value)
                    {
                        AC_MiddleTierPublic.MTEnum.IFBWEnum throwAwayVariable = MTEnum.IFBWEnum.ifbw3Hz;

                        // The enum result is not used. Only the corrected numeric IFBW is kept.
                        this.SetIFBW(value, ref this.mainToneIFBW, ref throwAwayVariable);
                    }

                    // Runs even when the value is unchanged, so the channel, the paired view and
                    // the helper are pushed back into agreement.
                    this.ConfigureMainToneIFBW(value);

                    if (this.isOn)
                    {
                        this.SetRestartSweepAction();
                    }
                }
                catch (Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting MainToneIFBW");
                }
            }
        }

        internal void ConfigureMainToneIFBW(long value)
        {
            if (this.CChannel != null)
            {
                long channelIFBW = (long)this.CChannel.CurrentApplication.IFBWVal;
                if (channelIFBW != this.mainToneIFBW)
                {
                    // The channel gets the stored, corrected value, not the raw requested one.
                    this.CChannel.CurrentApplication.IFBWVal = mainToneIFBW;
                }

                if (this.CounterIMDView.MainToneIFBW != this.mainToneIFBW)
                {
                    this.CounterIMDView.MainToneIFBW = value;
                }

                // This does not live at the CCHANNEL level- therefore we need to pass this along to the simple source control.
                //    This presents savestate / recallstate issues.  The two seem appear independent but they are not anymore. The object
                //    realization must be created upon recall.
                ConfigurationHelper.MainToneIFBW = CChannel.CurrentApplication.IFBW;
            }
        }


        public override long ProductIFBW 
        {
            get
            {
                return this.productIFBW;
             
            }
            set
            {
                try
                {
                    // Reconfigures only on change, but restarts the sweep on every assignment
                    // while on.
                    if (this.productIFBW != value)
                    {
                        this.ConfigureProductIFBW(value);
                    }

                    if (this.isOn)
                    {
                        this.SetRestartSweepAction();
                    }
                }
                catch (Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting MainToneIFBW");
                }
            }
        }

        internal void ConfigureProductIFBW(long value)
        {
            MTEnum.IFBWEnum correctedIFBW = AC_MiddleTierPublic.MTEnum.IFBWEnum.ifbw3Hz;

            SetIFBW(value, ref this.productIFBW, ref correctedIFBW);

            // The IFBW for IMD Green tone is obtained directly from the ConfigurationHelper.
            //    Here we need to go back to the ConfigurationHelper and explicitly set
            //    the IFBW enum variable upon Set.
            this.ConfigurationHelper.ProductIFBW = correctedIFBW;

            if (this.CounterIMDView.ProductIFBW != this.productIFBW)
            {
                this.CounterIMDView.ProductIFBW = value;

            }
        }
        public override Boolean CoupleInternalSrcPower
        {
            get
            {
                // The getter reads the coupling from the port power collection, not from the value
                // last set here.
                return this.CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            }
            set
            {
                this.ActualCoupledInternalSrcPower = value;

                if (this.CounterIMDView.CoupleInternalSrcPower != value)
                {
                    CounterIMDView.CoupleInternalSrcPower = value;

                }
            }
        }

    }

    /// <summary>
    /// The source bands for one tone index, in list order. The first and last bands give the
    /// sweep's start and stop frequencies.
    /// </summary>
    class IMDViewMSBands : IIMDViewMSBands
    {
        // ********* Private Data Members (Begin) *********
        /// <summary>
        /// A collection of Multiple Source Band Objects for a particular combination of the two sources.
        /// </summary>
        private List<IMultipleSrcBand> msBand;

        /// <summary>
        /// This is the set of tones in the IMD Elements (either ToneSetup[0] or ToneSetup[1])
        /// </summary>
        private MTEnum.IMDTonesFreqIdx toneIndex = MTEnum.IMDTonesFreqIdx.MainTone;
        // ********* Private Data Members (End) **********

        // ********* Constructors (Begin) *********
        public IMDViewMSBands()
        {
            this.msBand = new List<IMultipleSrcBand>();
        }
        // ********* Constructors (End) ***********

        // ********* Publically Accessible Properties (Begin) *********
        /// <summary>
        /// A collection of Multiple Source Band Objects for a particular combination of the two sources.
        /// </summary>
        public List<IMultipleSrcBand> MSBand
        {
            get
            {
                return this.msBand;
            }
            set
            {
                this.msBand = value;
            }
        }
        // ********* Publically Accessible Properties (End) **********

        /// <summary>
        /// This is the set of tones in the IMD Elements (either ToneSetup[0] or ToneSetup[1])
        /// </summary>
        public MTEnum.IMDTonesFreqIdx ToneIndex
        {
            get
            {
                return this.toneIndex;
            }
            set
            {
                this.toneIndex = value;
            }
        }


        /// <summary>
        /// startFreq is for the minimum frequency available in a sweep, obtained from the multi-source bands
        /// </summary>
        public long StartFreq
        {
            get
            {
                // With no bands, the configured low source limit is used. Bands are taken as
                // ordered by frequency, so the first gives the minimum.
                if (msBand.Count > 0)
                    return (long)msBand[0].StartFreq;
                else
                    return (long)SystemControl.Instance.Configuration.LowSrcFreqFudge;
            }
        }


        private int MsBandCount
        {
            get 
            {
                if (this.msBand != null)
                {
                    return this.msBand.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        ///     stopFreq is for the maximum frequency available in a sweep, obtained from the multi-source bands
        /// </summary>
        public long StopFreq
        {
            get
            {
                // With no bands, the configured high source limit is used. Otherwise the last
                // band's stop frequency is the maximum.
                if (msBand.Count > 0)
                    return (long)msBand[this.MsBandCount - 1].StopFreq;
                else
                    return (long)SystemControl.Instance.Configuration.HighSrcFreqFudge;
            }
        }

    }
}
