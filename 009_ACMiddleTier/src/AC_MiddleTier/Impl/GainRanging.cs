/*
 * Holds one channel's gain ranging settings (auto enable, default enable, mode and manual gain
 * range) and one GainRangingChannel for each GainRangingChannelEnum value from PortOne1 to
 * Harmonic2. A setter that changes its value, and each channel change reported through
 * FireAttenuatorChangeEvent or FireGainRangingChangeEvent, marks the DSP gain ranging config as
 * pending on the action class. The model value (ValleNor) picks the defaults in the constructor
 * and in SetToDefault, and it picks the limits each channel validates against. Custom
 * serialization saves the parent, the high sensitivity flag, auto enable and mode, and rebuilds
 * the channels on load.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTierPublic;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    internal class GainRanging : IGainRanging, IIGainRanging, ISerializable
    {
        /// <summary>
        /// Changed only through AutoGainRangingEnabled, whose setter may refuse a new value
        /// depending on the model.
        /// </summary>
        private bool autoGainRangingEnable;
        private bool defaultGainRangingEnabled;
        /// <summary>
        /// Holds the channels in enum order from PortOne1, and the indexer and Fire methods use the
        /// enum's integer value as the list position.
        /// </summary>
        private List<IGainRangingChannel> grChannels;
        private ActionClass.IIActionClass actionClass;
        /// <summary>
        /// Stays Dynamic when the constructor gets a model outside SiNA_F, SiNA and VNA, because
        /// that branch sets only auto enable.
        /// </summary>
        private MTEnum.GainRangingModeEnum gainRangingMode = MTEnum.GainRangingModeEnum.Dynamic;
        private MTEnum.ChannelEnum chanNum;
        private IIApplicationBase m_Parent;
        private MTEnum.ValleNor m_ValleNor = AC_MiddleTierPublic.MTEnum.ValleNor.Unknown;
        /// <summary>
        /// Set only when deserializing; it lets a SiNA_F model accept auto gain ranging, and
        /// GetObjectData saves it when there is no calibrator to read from.
        /// </summary>
        private bool m_HighSensitivityMode;

        public event EventHandler<ThreeParamEventArgs<bool>> AutoGainRangingEnabledChangedEvent;

        public event EventHandler<ThreeParamEventArgs<bool>> DefaultGainRangingEnabledChangedEvent;

        public event EventHandler<TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>> IFAttenuatorChangedEvent;

        public event EventHandler<TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>> IFGainRangingValueChangedEvent;

        public event EventHandler<ThreeParamEventArgs<MTEnum.GainRangingModeEnum>> GainRangingModeChangedEvent;

        /// <summary>
        /// Auto enable goes through the property, so the model rule and the config send apply to
        /// it. Mode is written to the field, so no config is sent and no event is raised for it.
        /// For example, with SiNA the setter turns auto on and sends config, and the mode becomes
        /// Standard.
        /// </summary>
        public GainRanging(IIApplicationBase parent, ActionClass.IIActionClass actionClass, MTEnum.ChannelEnum chanNum, MTEnum.ValleNor enumValleNor)
        {
            this.m_ValleNor = enumValleNor;
            this.actionClass = actionClass;
            this.chanNum = chanNum;
            this.m_Parent = parent;
            // Must come after m_ValleNor is set, because each channel picks its gain validator
            // limit from the model.
            CreateChannels();
            if (m_ValleNor == MTEnum.ValleNor.SiNA_F)
            {
                this.AutoGainRangingEnabled = false;
                this.gainRangingMode = AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Minimize;
            }
            else if (m_ValleNor == MTEnum.ValleNor.SiNA)
            {
                this.AutoGainRangingEnabled = true;
                this.gainRangingMode = AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Standard;
            }
            else if (m_ValleNor == MTEnum.ValleNor.VNA)
            {
                this.AutoGainRangingEnabled = true;
                this.gainRangingMode =AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Dynamic;
            }
            else
            {
                this.AutoGainRangingEnabled = false;
            }
        }

        /// <summary>
        /// Builds one channel per GainRangingChannelEnum value for the model in m_ValleNor.
        /// </summary>
        private void CreateChannels()
        {
            this.grChannels = new List<IGainRangingChannel>();
            for (MTEnum.GainRangingChannelEnum enum2 = MTEnum.GainRangingChannelEnum.PortOne1; enum2 <= MTEnum.GainRangingChannelEnum.Harmonic2; enum2++)
            {
                IGainRangingChannel item = new GainRangingChannel(this, enum2, this.m_ValleNor);
                this.grChannels.Add(item);
            }
        }

        /// <summary>
        /// The model comes from the factory, not from the stream. The channels are built fresh, so
        /// their attenuator and gain values are not restored. A failure anywhere in the outer try
        /// ends the restore and leaves the remaining fields at their defaults. A missing parent
        /// entry alone is tolerated.
        /// </summary>
        protected GainRanging(SerializationInfo info, StreamingContext context)
        {
            try
            {
                this.m_ValleNor = RootFactory.Instance.GetFactory("").GetValleNor();
                CreateChannels();
                try
                {
                    this.m_Parent = (IIApplicationBase)info.GetValue("ApplicationBase", typeof(IIApplicationBase));
                }
                catch (Exception)
                {
                }
                try
                {
                    m_HighSensitivityMode = info.GetBoolean("HighSensitivityMode");
                }
                catch (Exception)
                {
                    //when the project is loaded from a db created by SiNA us gains ranging enabled as high sensitivity mode instead
                    if (info.GetBoolean("AutoGainRanging") == true)
                        m_HighSensitivityMode = true;

                }

                // Read after the high sensitivity flag because the setter checks that flag for
                // SiNA_F. For example, a saved true stays true only if the flag came back true.
                // The action class is not restored, so no config is sent here.
                this.AutoGainRangingEnabled = info.GetBoolean("AutoGainRanging");
                // Written to the field, bypassing the setter, so restoring the mode sends no
                // config and raises no event.
                this.gainRangingMode = (MTEnum.GainRangingModeEnum)info.GetValue("GainRangingMode", typeof(AC_MiddleTierPublic.MTEnum.GainRangingModeEnum));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every error is swallowed, so the saved entries are whichever AddValue calls finished
        /// before a failure.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ApplicationBase", this.m_Parent);
                // The value saved comes from the calibrator when it is available, otherwise from
                // m_HighSensitivityMode.
                info.AddValue("HighSensitivityMode", (m_Parent != null && m_Parent.AppAccessPoint != null) ? m_Parent.AppAccessPoint.TrCalibrator.HighSensitivityMode : m_HighSensitivityMode);
                // Saves the field as the setter accepted it, which may differ from the last value
                // a caller assigned.
                info.AddValue("AutoGainRanging", this.AutoGainRangingEnabled);
                info.AddValue("GainRangingMode", this.gainRangingMode);
            }
            catch (Exception)
            {
            }
        }

        internal void InitializeFromClone(IGainRanging clone)
        {
        }

        /// <summary>
        /// Unlike the constructor, this goes through the properties, so real changes send config
        /// and raise events. SiNA_E2 shares SiNA_F's defaults here, any other model leaves the
        /// settings unchanged, and errors are logged rather than thrown.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                if (this.m_ValleNor == MTEnum.ValleNor.SiNA_E2 || m_ValleNor == MTEnum.ValleNor.SiNA_F )
                {
                    this.AutoGainRangingEnabled = false;
                    this.GainRangingMode = AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Minimize;
                }
                else if (m_ValleNor == MTEnum.ValleNor.SiNA)
                {
                    this.AutoGainRangingEnabled = true;
                    this.GainRangingMode = AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Standard;
                }
                else if (m_ValleNor == MTEnum.ValleNor.VNA)
                {
                    this.AutoGainRangingEnabled = true;
                    this.GainRangingMode = AC_MiddleTierPublic.MTEnum.GainRangingModeEnum.Dynamic;
                }    
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault.", exception);
            }
        }

        private List<IGainRangingChannel> GrChannels
        {
            get
            {
                return this.grChannels;
            }
            set
            {
                this.grChannels = value;
            }
        }

        /// <summary>
        /// With no action class nothing is marked. Otherwise it sets the DSPSendIFGainRangingConfig
        /// flag and then calls SettingChanges on the same action class.
        /// </summary>
        private void SendGainRaingingConfig()
        {
            if (this.ActionClass != null)
            {
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendIFGainRangingConfig);
                this.ActionClass.SettingChanges();
            }
        }

        public bool AutoGainRangingEnabled
        {
            get
            {
                return this.autoGainRangingEnable;
            }
            set
            {
                // The rule uses the factory's model, not m_ValleNor. SiNA and VNA accept any
                // value. SiNA_F always accepts false, and accepts true only when the calibrator or
                // m_HighSensitivityMode reports high sensitivity. Other models keep the old value.
                // Config is sent even when the value is refused. For example, on SiNA_F with both
                // flags off, setting true leaves false stored.
                if (this.autoGainRangingEnable != value)
                {
                    IObjectFactory factory = RootFactory.Instance.GetFactory("");
                    MTEnum.ValleNor model = factory.GetValleNor();
                    if (((model == MTEnum.ValleNor.SiNA_F) && (m_Parent.AppAccessPoint != null) && m_Parent.AppAccessPoint.TrCalibrator.HighSensitivityMode && value)
                        || ((model == MTEnum.ValleNor.SiNA_F) && m_HighSensitivityMode && value)
                        || (model == MTEnum.ValleNor.SiNA) || (model == MTEnum.ValleNor.VNA)
                        || ((model == MTEnum.ValleNor.SiNA_F) && !value))
                    {
                        this.autoGainRangingEnable = value;
                    }
                    this.SendGainRaingingConfig();
                }
                // Raised on every set, even an unchanged or refused one, and it carries the stored
                // value, so a listener sees a refusal as the old value.
                if (this.AutoGainRangingEnabledChangedEvent != null)
                {
                    this.AutoGainRangingEnabledChangedEvent(this, new ThreeParamEventArgs<bool>(this.autoGainRangingEnable, this.ChanNum, this.ActionClass.AppName));
                }
            }
        }

        public bool DefaultGainRangingEnabled
        {
            get
            {
                return this.defaultGainRangingEnabled;
            }
            set
            {
                // Has no model check, unlike auto enable; only a real change sends config.
                if (this.defaultGainRangingEnabled != value)
                {
                    this.defaultGainRangingEnabled = value;
                    this.SendGainRaingingConfig();
                }
                if (this.DefaultGainRangingEnabledChangedEvent != null)
                {
                    this.DefaultGainRangingEnabledChangedEvent(this, new ThreeParamEventArgs<bool>(this.defaultGainRangingEnabled, this.ChanNum, this.ActionClass.AppName));
                }
            }
        }

        public IEnumerator<IGainRangingChannel> GetEnumerator()
        {
            // Yields the channels in creation order, PortOne1 first.
            return this.GrChannels.GetEnumerator();
        }

        public IGainRangingChannel this[MTEnum.GainRangingChannelEnum key]
        {
            get
            {
                // A key whose integer value falls outside the list throws
                // ArgumentOutOfRangeException from List.
                return this.GrChannels[(int)key];
            }
        }

        /// <summary>
        /// A channel calls this after storing a new attenuator value; the event reads that value
        /// back from the list. Config is sent whether or not anyone subscribes.
        /// </summary>
        public void FireAttenuatorChangeEvent(MTEnum.GainRangingChannelEnum num)
        {
            if (this.IFAttenuatorChangedEvent != null)
            {
                this.IFAttenuatorChangedEvent(this, new TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>(this.GrChannels[(int)num].IFAttenValue, num));
            }
            this.SendGainRaingingConfig();
        }

        /// <summary>
        /// Called by a channel on each accepted gain value, so config is sent even when the value
        /// is repeated.
        /// </summary>
        public void FireGainRangingChangeEvent(MTEnum.GainRangingChannelEnum num)
        {
            if (this.IFGainRangingValueChangedEvent != null)
            {
                this.IFGainRangingValueChangedEvent(this, new TwoParamEventArgs<ushort, MTEnum.GainRangingChannelEnum>(this.GrChannels[(int)num].IFGainRangingValue, num));
            }
            this.SendGainRaingingConfig();
        }

        /// <summary>
        /// Set only by the public constructor and not serialized, so a deserialized instance keeps
        /// the default channel, which its events then report.
        /// </summary>
        public MTEnum.ChannelEnum ChanNum
        {
            get
            {
                return this.chanNum;
            }
        }

        public ActionClass.IIActionClass ActionClass
        {
            get
            {
                return this.actionClass;
            }
        }

        /// <summary>
        /// Accepts any mode for any model; only a real change sends config, while the event fires
        /// on every set.
        /// </summary>
        public MTEnum.GainRangingModeEnum GainRangingMode
        {
            get
            {
                return this.gainRangingMode;
            }
            set
            {
                if (this.gainRangingMode != value)
                {
                    this.gainRangingMode = value;
                    this.SendGainRaingingConfig();
                }
                if (this.GainRangingModeChangedEvent != null)
                {
                    this.GainRangingModeChangedEvent(this, new ThreeParamEventArgs<MTEnum.GainRangingModeEnum>(this.gainRangingMode, this.ChanNum, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// Starts at the enum's default value; no constructor or default-reset path sets it, and it
        /// is not serialized.
        /// </summary>
        private MTEnum.ManualGainRangingEnum manualGainRangingValue;
        public event EventHandler<ThreeParamEventArgs<MTEnum.ManualGainRangingEnum>> ManualGainRangingChangedEvent;

        /// <summary>
        /// The fixed gain range used when auto gain ranging is off; M0 is the highest gain.
        /// A change is sent to the DSP with the gain ranging configuration.
        /// </summary>
        public MTEnum.ManualGainRangingEnum ManualGainRangingValue
        {
            get
            {
                return this.manualGainRangingValue;
            }
            set
            {
                if (this.manualGainRangingValue != value)
                {
                    this.manualGainRangingValue = value;
                    this.SendGainRaingingConfig();
                }
                // Fires on every assignment, as the other setters do, carrying the stored value
                // and the channel.
                if (this.ManualGainRangingChangedEvent != null)
                {
                    this.ManualGainRangingChangedEvent(this, new ThreeParamEventArgs<MTEnum.ManualGainRangingEnum>(this.manualGainRangingValue, this.ChanNum, this.ActionClass.AppName));
                }
            }
        }

        /// <summary>
        /// The IMD view going on or off reconfigures the channel's sweep at the DSP, so the
        /// channel's gain ranging configuration is sent again.
        /// </summary>
        public void SetGRSettingsWhenSwitchingIMDViewOnOff()
        {
            this.SendGainRaingingConfig();
        }
    }
}
