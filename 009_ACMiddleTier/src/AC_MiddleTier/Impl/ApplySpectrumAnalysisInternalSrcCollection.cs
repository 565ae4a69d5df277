/*
 * Keeps the spectrum-analysis internal source settings of a channel in step with that channel and
 * with the counter analysis's matching collection. Getters return the live channel value when no
 * preset recall or initialization is running, the channel exists and the parent is not applying
 * channel settings. In every other case they return the cached field. Setters act only when the
 * value changes: they update the cache, then write the counter and the channel, each only where
 * its value differs.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
namespace AC_MiddleTier.Impl
{
    [Serializable]
    class ApplySpectrumAnalysisInternalSrcCollection : SpectrumAnalysisInternalSrcCollection, ISpectrumAnalysisInternalSrcCollections
    {
        #region constructor

        public ApplySpectrumAnalysisInternalSrcCollection(int maxSrc, ISpectrumAnalysis SA):base(maxSrc, SA)
        {
        }

        protected override void CreateInternalSrcSettings()
        {
            // Creates one settings object for each enum value from Src1 through Src2 inclusive,
            // passing this collection and the parent analysis, and appends them in that order.
            for (MTEnum.IntSrcEnum srcChan = MTEnum.IntSrcEnum.Src1; srcChan <= MTEnum.IntSrcEnum.Src2; srcChan++)
            {
                ISpectrumAnalysisInternalSrcSettings srcSetting = new ApplySpectrumAnalysisInternalSrcSettings(this, srcChan,parent);
                internalSources.Add(srcSetting);
            }

        }

        #endregion
        /// <summary>
        /// Deserialization constructor; all restoring is done by the base class.
        /// </summary>
        protected ApplySpectrumAnalysisInternalSrcCollection(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
        #region serialization
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // An exception from base serialization is logged to the event log and not rethrown, so
            // the caller keeps whatever data was added before the failure.
            try
            {
                base.GetObjectData(info, context);
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of ApplySpectrumAnalysisInternalSrcCollection", ex);
            }
        }
        #endregion
        IChannel CChannel
        {
            get
            {
                // Looks up the channel by the parent's channel number. The as cast gives null when
                // the entry is not an IChannel, and callers treat that as having no channel.
                return (SystemControl.Instance.ChannelCollection[parent.ChannelNum] as IChannel);
            }
        }

        bool InSettingChannelSettings
        {
            get
            {
                return this.parent.InSettingChannelSettings;
            }
        }
        /// <summary>
        /// Settings collection of the parent's counter analysis; the setters below mirror each
        /// change into it.
        /// </summary>
        protected ISpectrumAnalysisInternalSrcCollections Counter
        {
            get 
            { 
                return this.parent.CounterSA.InternalSrcSettings; 
            }
        }
        bool IsInRecallPresetOrInitialization
        {
            get
            {
                return SystemControl.Instance.IsInRecallPresetOrInitialization;
            }
        }
        /// <summary>
        /// True only when both Src1 and Src2 report the On state.
        /// </summary>
        public override bool IsBothSourcesOn
        {
            get
            {
                return (this[MTEnum.IntSrcEnum.Src1].IntSrcState == MTEnum.IntSrcStateEnum.On &&
                    this[MTEnum.IntSrcEnum.Src2].IntSrcState == MTEnum.IntSrcStateEnum.On);
            }
        }
        IInternalSrcChanConfigCollection InternalSrcControl
        {
            get
            {
                if (CChannel != null)
                {
                    return CChannel.InternalSrcControl;
                }
                return null;
            }
        }

        public override bool IsCommonOffsetOn
        {
            get
            {
                // During preset recall, initialization or channel-setting application, the cached
                // commOffsetEnabled is returned instead of the channel's value.
                if (!IsInRecallPresetOrInitialization && InternalSrcControl != null && !InSettingChannelSettings)
                {
                    return InternalSrcControl.CommonOffsetEnabled;
                }
                return this.commOffsetEnabled;
            }
            set
            {
                // If the cache already holds value, nothing is written. Otherwise the base stores
                // it, and the counter and channel are written only if they hold something else.
                if (!this.commOffsetEnabled.Equals(value))
                {
                    base.IsCommonOffsetOn = value;
                    if (!Counter.IsCommonOffsetOn.Equals(value))
                        Counter.IsCommonOffsetOn = value;
                    if (CChannel != null)
                    {
                        if (!InternalSrcControl.CommonOffsetEnabled.Equals(value))
                            InternalSrcControl.CommonOffsetEnabled = value;
                    }
                }
                return;
            }
        }

        public override bool IsPhaseSynchronizationOn
        {
            get
            {
                if (!IsInRecallPresetOrInitialization && InternalSrcControl != null && !InSettingChannelSettings)
                {
                    return InternalSrcControl.PhaseSyncEnabled;
                }
                return this.phaseSyncEnabled;
            }
            set
            {
                // Same order as IsCommonOffsetOn: base class, then counter, then the channel's
                // internal source control.
                if (!this.phaseSyncEnabled.Equals(value))
                {
                    base.IsPhaseSynchronizationOn = value;
                    if (!Counter.IsPhaseSynchronizationOn.Equals(value))
                        Counter.IsPhaseSynchronizationOn = value;

                    if (CChannel != null)
                    {
                        if (!InternalSrcControl.PhaseSyncEnabled.Equals(value))
                            InternalSrcControl.PhaseSyncEnabled = value;
                    }
                }
                return;
            }
        }

        public override double PhaseOffsetValue
        {
            get
            {
                // The phase offset is read from the channel's current application rather than from
                // the internal source control.
                if (!IsInRecallPresetOrInitialization && CChannel != null && !InSettingChannelSettings)
                {
                    return CChannel.CurrentApplication.PhaseOffset;
                }
                return phaseOffsetValue;
            }
            set
            {
                if (!phaseOffsetValue.Equals(value))
                {
                    base.PhaseOffsetValue = value;
                    if (!Counter.PhaseOffsetValue.Equals(value))
                        Counter.PhaseOffsetValue = value;

                    if (CChannel != null)
                    {
                        if (!CChannel.CurrentApplication.PhaseOffset.Equals(value))
                            CChannel.CurrentApplication.PhaseOffset = value;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Requires both sources On and the external ports test set enabled in the system
        /// configuration.
        /// </summary>
        bool IsDualDrivingPortsAllowed()
        {
            return IsBothSourcesOn && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
            
        }
        public override MTEnum.DualDrivePorts DualDrivingPorts
        {
            get
            {
                if (!IsInRecallPresetOrInitialization && CChannel != null && !InSettingChannelSettings)
                {
                    return CChannel.DualDrivingPorts;
                }
                return dualDrivingPorts;
            }
            set
            {
                // Unlike the other setters, this stores the field directly instead of going
                // through the base property.
                if (!dualDrivingPorts.Equals(value))
                {
                    dualDrivingPorts = value;
                    if (!Counter.DualDrivingPorts.Equals(value))
                        Counter.DualDrivingPorts = value;

                    if (CChannel != null && !CChannel.DualDrivingPorts.Equals(value))
                        CChannel.DualDrivingPorts = value;

                }
                // This check runs whether or not the value changed. FOUR_WAY returns here. Any
                // other value is stored again and raises FireOtherSettingChange, so reassigning
                // the current non-FOUR_WAY value still fires it.
                if (value == MTEnum.DualDrivePorts.FOUR_WAY)
                    return;
                dualDrivingPorts = value;
                FireOtherSettingChange();

            }
        }
        /// <summary>
        /// Read only query of the dual driving port value, taken from the channel
        /// without checking the active source.
        /// </summary>
        public override MTEnum.DualDrivePorts DualDrivingPortIgnoringActiveSrc
        {
            get
            {
                // Reads the port through the concrete Channel without its validation, under the
                // same recall, initialization and setting guards as DualDrivingPorts.
                if (!IsInRecallPresetOrInitialization && CChannel != null && !InSettingChannelSettings)
                {
                    return (CChannel as Channel).GetDualDrivePortIgnoreValidation();
                }
                return dualDrivingPorts;
            }
        }

    }
}
