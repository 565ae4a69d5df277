/*
 * Holds one channel's view of the sources. This covers per-source flags (active, auto or manual,
 * RF on, flatness cal, state, and external start and stop power) and per-channel options such as
 * fast trigger mode. Each item holds its collection, and every real change goes through that
 * collection. The collection sets the DSP channel measurement config flag, calls SettingChanges on
 * the action class, and then raises the matching event with the value, source number, channel and
 * application. Hardware details such as range, on state and flatness file are looked up live in
 * the system's source collections through the action class's system control. The clone and default
 * routines reuse the public setters, so they raise the same actions and events, but only for
 * values that differ.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// How a channel uses one internal source: whether it is active in the channel, in auto or
    /// manual mode, its state, and whether its flatness cal applies. The source itself is the
    /// system's (InternalSrcs).
    /// </summary>
    [Serializable]
    internal class InternalSrcChanConfig : IInternalSrcChanConfig
    {
        private MTEnum.IntSrcEnum srcNum;
        private bool isActive;
        /// <summary>
        /// A new config starts inactive, in auto mode, with flatness cal off and state OFF.
        /// </summary>
        private bool isAuto = true;
        private bool flatnessCalActive;
        private MTEnum.IntSrcStateEnum intSrcState = MTEnum.IntSrcStateEnum.OFF;
        /// <summary>
        /// Null after deserialization. The setters then still store values but raise nothing, and
        /// SrcInfo returns null.
        /// </summary>
        [NonSerialized]
        private InternalSrcChanConfigCollection parent;

        public InternalSrcChanConfig(MTEnum.IntSrcEnum srcNum, InternalSrcChanConfigCollection parent)
        {
            this.srcNum = srcNum;
            this.parent = parent;
        }

        public MTEnum.IntSrcEnum SrcNum { get { return srcNum; } }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                // Only a real change notifies. The collection takes the handler list as a
                // parameter, so one OnChanged serves every boolean setting.
                if (isActive != value)
                {
                    isActive = value;
                    if (parent != null)
                        parent.OnChanged(this, parent.IsActiveModeChangedHandlers, value);
                }
            }
        }

        public bool IsAuto
        {
            get { return isAuto; }
            set
            {
                if (isAuto != value)
                {
                    isAuto = value;
                    if (parent != null)
                        parent.OnChanged(this, parent.IsAutoManualModeChangedHandlers, value);
                }
            }
        }

        public bool FlatnessCalActive
        {
            get { return flatnessCalActive; }
            set
            {
                if (flatnessCalActive != value)
                {
                    flatnessCalActive = value;
                    if (parent != null)
                        parent.OnChanged(this, parent.FlatnessCalActiveModeChangedHandlers, value);
                }
            }
        }

        public MTEnum.IntSrcStateEnum IntSrcState
        {
            get { return intSrcState; }
            set
            {
                if (intSrcState != value)
                {
                    intSrcState = value;
                    // The state has its own event argument type, so it goes through OnStateChanged
                    // instead of OnChanged.
                    if (parent != null)
                        parent.OnStateChanged(this);
                }
            }
        }

        public IInternalSrc SrcInfo
        {
            get
            {
                // Resolved on every read through the action class's system control. It is null
                // when any link is missing or the system collection has no match for this number.
                ISystemControl sysCtrl = parent != null ? parent.SysCtrl : null;
                return sysCtrl != null && sysCtrl.InternalSrcs != null ? sysCtrl.InternalSrcs[srcNum] : null;
            }
        }

        public bool SrcIsOn
        {
            // False whenever the system source cannot be resolved.
            get { return SrcInfo != null && SrcInfo.IsOn; }
        }

        public bool SrcFlatCalExist
        {
            // Needs both the system source and its power config. The file check runs again on
            // every read.
            get { return SrcInfo != null && SrcInfo.SrcPowerConfig != null && SrcInfo.SrcPowerConfig.FlatnessCalExist(); }
        }

        internal void CopySettings(IInternalSrcChanConfig clone)
        {
            // Each value goes through its setter in this order. Every differing value raises the
            // channel action and its own event, and equal values are skipped.
            IsActive = clone.IsActive;
            IsAuto = clone.IsAuto;
            FlatnessCalActive = clone.FlatnessCalActive;
            IntSrcState = clone.IntSrcState;
        }
    }

    /// <summary>
    /// A channel's use of the internal sources, and the channel's source settings (fast trigger,
    /// spur check, common offset, phase sync), which go to the hardware with the channel's
    /// measurement config.
    /// </summary>
    [Serializable]
    internal class InternalSrcChanConfigCollection : IInternalSrcChanConfigCollection
    {
        private MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Created empty with capacity size. The owner adds configs through Sources, and list order
        /// is what both the indexer's fallback and cloning rely on.
        /// </summary>
        private List<IInternalSrcChanConfig> sources;
        private bool isFastTriggerMode;
        private bool spurCheckEnabled;
        private bool commonOffsetEnabled;
        private bool phaseSyncEnabled;
        /// <summary>
        /// Also the way to the system control and the application name. When it is null (after
        /// deserialization or with the second constructor), no actions are raised, SysCtrl is null
        /// and AppName is the enum default.
        /// </summary>
        [NonSerialized]
        private IIActionClass actionClass;

        /// <summary>
        /// The events are kept out of serialization so subscribers are not stored with a saved
        /// setup.
        /// </summary>
        [field: NonSerialized] public event EventHandler<InternalSrcEventArg<bool>> IsActiveModeChangedEvent;
        [field: NonSerialized] public event EventHandler<InternalSrcEventArg<bool>> IsAutoManualModeChangedEvent;
        [field: NonSerialized] public event EventHandler<InternalSrcEventArg<bool>> FlatnessCalActiveModeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> IsFastTriggerModeChangedEvent;
        [field: NonSerialized] public event EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>> IsSrcStateChangedEvent;

        public InternalSrcChanConfigCollection(MTEnum.ChannelEnum chanNum, int size, IIActionClass actionClass)
        {
            this.chanNum = chanNum;
            this.actionClass = actionClass;
            sources = new List<IInternalSrcChanConfig>(size);
        }

        /// <summary>
        /// Without an action class the collection stores settings but never raises channel actions
        /// and cannot reach the system sources.
        /// </summary>
        public InternalSrcChanConfigCollection(MTEnum.ChannelEnum chanNum, int size)
            : this(chanNum, size, null)
        {
        }

        internal List<IInternalSrcChanConfig> Sources
        {
            get { return sources; }
        }

        internal ISystemControl SysCtrl
        {
            get { return actionClass != null ? actionClass.ISysCtrl : null; }
        }

        public int Count { get { return sources.Count; } }

        /// <summary>
        /// A source's config by its number; the plain numbers name the sources in order.
        /// </summary>
        public IInternalSrcChanConfig this[MTEnum.IntSrcEnum key]
        {
            get
            {
                // The cast assumes every entry is an InternalSrcChanConfig; any other
                // IInternalSrcChanConfig in the list makes the lookup throw InvalidCastException.
                // The fallback to position matches the system collection's indexer.
                IInternalSrcChanConfig cfg = sources.Find(s => ((InternalSrcChanConfig)s).SrcNum == key);
                if (cfg == null && (int)key >= 0 && (int)key < sources.Count)
                    cfg = sources[(int)key];
                return cfg;
            }
        }

        public IEnumerator<IInternalSrcChanConfig> GetEnumerator()
        {
            return sources.GetEnumerator();
        }

        public bool IsFastTriggerMode
        {
            get { return isFastTriggerMode; }
            set
            {
                if (isFastTriggerMode != value)
                {
                    isFastTriggerMode = value;
                    // The action is raised before the event, so handlers run after SettingChanges
                    // has been called.
                    RaiseActions();
                    if (IsFastTriggerModeChangedEvent != null)
                        IsFastTriggerModeChangedEvent(this, new ThreeParamEventArgs<bool>(value, chanNum, AppName));
                }
            }
        }

        public bool SpurCheckEnabled
        {
            get { return spurCheckEnabled; }
            // This setting and the next two raise the channel action but no event.
            set { if (spurCheckEnabled != value) { spurCheckEnabled = value; RaiseActions(); } }
        }

        public bool CommonOffsetEnabled
        {
            get { return commonOffsetEnabled; }
            set { if (commonOffsetEnabled != value) { commonOffsetEnabled = value; RaiseActions(); } }
        }

        public bool PhaseSyncEnabled
        {
            get { return phaseSyncEnabled; }
            set { if (phaseSyncEnabled != value) { phaseSyncEnabled = value; RaiseActions(); } }
        }

        internal void InitializeFromClone(IInternalSrcChanConfigCollection clone)
        {
            // The per-source settings are copied first, then the channel options, each through its
            // setter.
            InitializeFromCloneSrcState(clone);
            IsFastTriggerMode = clone.IsFastTriggerMode;
            SpurCheckEnabled = clone.SpurCheckEnabled;
            CommonOffsetEnabled = clone.CommonOffsetEnabled;
            PhaseSyncEnabled = clone.PhaseSyncEnabled;
        }

        /// <summary>
        /// Takes each source's settings from the clone (the channel's own settings stay).
        /// </summary>
        internal void InitializeFromCloneSrcState(IInternalSrcChanConfigCollection clone)
        {
            // Copies by position, not by SrcNum: the clone's i-th source goes to this list's i-th
            // entry. Example: a clone with four sources and this list with two copies only the
            // first two, and the rest are dropped.
            int i = 0;
            foreach (IInternalSrcChanConfig src in clone)
            {
                if (i < sources.Count)
                    ((InternalSrcChanConfig)sources[i]).CopySettings(src);
                i++;
            }
        }

        internal void SetToDefault()
        {
            // Resets through the setters, so every value that was not already at its default
            // raises an action and, where one exists, an event.
            foreach (IInternalSrcChanConfig src in sources)
            {
                src.IsActive = false;
                src.IsAuto = true;
                src.FlatnessCalActive = false;
                src.IntSrcState = MTEnum.IntSrcStateEnum.OFF;
            }
            IsFastTriggerMode = false;
            SpurCheckEnabled = false;
            CommonOffsetEnabled = false;
            PhaseSyncEnabled = false;
        }

        /// <summary>
        /// These expose each event's current delegate so the child configs can pass it to
        /// OnChanged, because another class cannot read an event's delegate directly.
        /// </summary>
        internal EventHandler<InternalSrcEventArg<bool>> IsActiveModeChangedHandlers { get { return IsActiveModeChangedEvent; } }
        internal EventHandler<InternalSrcEventArg<bool>> IsAutoManualModeChangedHandlers { get { return IsAutoManualModeChangedEvent; } }
        internal EventHandler<InternalSrcEventArg<bool>> FlatnessCalActiveModeChangedHandlers { get { return FlatnessCalActiveModeChangedEvent; } }

        internal void OnChanged(InternalSrcChanConfig src, EventHandler<InternalSrcEventArg<bool>> handlers, bool value)
        {
            // The action is raised before the event, as in the fast trigger setter.
            RaiseActions();
            if (handlers != null)
                handlers(this, new InternalSrcEventArg<bool>(value, src.SrcNum, chanNum, AppName));
        }

        internal void OnStateChanged(InternalSrcChanConfig src)
        {
            RaiseActions();
            if (IsSrcStateChangedEvent != null)
                IsSrcStateChangedEvent(this, new InternalSrcEventArg<MTEnum.IntSrcStateEnum>(src.IntSrcState, src.SrcNum, chanNum, AppName));
        }

        /// <summary>
        /// Marks the channel measurement config (not the system one) to be resent, then calls
        /// SettingChanges.
        /// </summary>
        private void RaiseActions()
        {
            if (actionClass != null)
            {
                actionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                actionClass.SettingChanges();
            }
        }

        private MTEnum.ApplicationEnum AppName
        {
            // Gives default(MTEnum.ApplicationEnum) when there is no action class.
            get { return actionClass != null ? actionClass.AppName : default(MTEnum.ApplicationEnum); }
        }

        /// <summary>
        /// Both internal sources are on together (the true-mode stimulus states switch it); the
        /// DSP measurement configuration sends it as isBothSrcOn.
        /// </summary>
        public bool IsBothSRCON { get; set; }
    }

    /// <summary>
    /// How a channel uses one external source: active, RF on, its flatness cal, and the power
    /// range it sweeps (or the external power list).
    /// </summary>
    [Serializable]
    internal class ExternalSrcChanConfig : IExternalSrcChanConfig
    {
        private MTEnum.ExtSrcEnum srcNum;
        private bool isActive;
        private bool isRFOn;
        private bool flatnessCalActive;
        /// <summary>
        /// Start and stop power begin at the default power.
        /// </summary>
        private float startPwr = IntMTConstants.DfltSrcPower;
        private float stopPwr = IntMTConstants.DfltSrcPower;
        /// <summary>
        /// Null after deserialization. Changes are then stored without any action or event.
        /// </summary>
        [NonSerialized]
        private ExternalSrcChanConfigCollection parent;

        public ExternalSrcChanConfig(MTEnum.ExtSrcEnum srcNum, ExternalSrcChanConfigCollection parent)
        {
            this.srcNum = srcNum;
            this.parent = parent;
        }

        public MTEnum.ExtSrcEnum SrcNum { get { return srcNum; } }

        public bool IsActive
        {
            get { return isActive; }
            // Each boolean change goes through the collection's OnChanged with its own handler
            // list.
            set { if (isActive != value) { isActive = value; if (parent != null) parent.OnChanged(this, parent.IsActiveModeChangedHandlers, value); } }
        }

        public bool IsRFOn
        {
            get { return isRFOn; }
            set { if (isRFOn != value) { isRFOn = value; if (parent != null) parent.OnChanged(this, parent.IsRFOnChangedHandlers, value); } }
        }

        public bool FlatnessCalActive
        {
            get { return flatnessCalActive; }
            set { if (flatnessCalActive != value) { flatnessCalActive = value; if (parent != null) parent.OnChanged(this, parent.FlatnessCalActiveModeChangedHandlers, value); } }
        }

        public float StartPwr
        {
            get { return startPwr; }
            // Both powers go through SetPower. It checks only the instrument's external-source
            // limits, not the source's queried range.
            set { SetPower(ref startPwr, value); }
        }

        public float StopPwr
        {
            get { return stopPwr; }
            set { SetPower(ref stopPwr, value); }
        }

        /// <summary>
        /// The source follows the external power list (the mixer setup turns it on).
        /// </summary>
        public bool UseExtPwrList { get; internal set; }

        public IExternalSrc SrcInfo
        {
            get
            {
                ISystemControl sysCtrl = parent != null ? parent.SysCtrl : null;
                // The same live lookup as the internal config, in the system's external source
                // collection.
                return sysCtrl != null && sysCtrl.ExternalSrcs != null ? sysCtrl.ExternalSrcs[srcNum] : null;
            }
        }

        public bool SrcIsOn
        {
            get { return SrcInfo != null && SrcInfo.IsOn; }
        }

        public bool SrcFlatCalExist
        {
            get { return SrcInfo != null && SrcInfo.SrcPowerConfig != null && SrcInfo.SrcPowerConfig.FlatnessCalExist(); }
        }

        private void SetPower(ref float field, float value)
        {
            // Example: if the limits were -20..20, setting 25 would throw and leave the field
            // unchanged.
            if (value < IntMTConstants.MinExtSrcPower || value > IntMTConstants.MaxExtSrcPower)
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid source power");
            // Setting the value already held raises nothing. A change raises the channel action
            // but no event.
            if (field != value)
            {
                field = value;
                if (parent != null)
                    parent.RaiseActions();
            }
        }
    }

    /// <summary>
    /// A channel's use of the external sources and its fast trigger mode.
    /// </summary>
    [Serializable]
    internal class ExternalSrcChanConfigCollection : IExternalSrcChanConfigCollection
    {
        private MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Filled by the owner through Sources. The same positional rules apply as in the internal
        /// collection.
        /// </summary>
        private List<IExternalSrcChanConfig> sources;
        private bool isFastTriggerMode;
        /// <summary>
        /// When this is null, no actions are raised, SysCtrl is null and AppName is the enum
        /// default.
        /// </summary>
        [NonSerialized]
        private IIActionClass actionClass;

        [field: NonSerialized] public event EventHandler<ExternalSrcEventArg<bool>> IsActiveModeChangedEvent;
        [field: NonSerialized] public event EventHandler<ExternalSrcEventArg<bool>> FlatnessCalActiveModeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> IsFastTriggerModeChangedEvent;
        [field: NonSerialized] public event EventHandler<ExternalSrcEventArg<bool>> IsRFOnChangedEvent;

        /// <summary>
        /// The only constructor. actionClass may still be null, with the effects noted on the
        /// field.
        /// </summary>
        public ExternalSrcChanConfigCollection(MTEnum.ChannelEnum chanNum, int size, IIActionClass actionClass)
        {
            this.chanNum = chanNum;
            this.actionClass = actionClass;
            sources = new List<IExternalSrcChanConfig>(size);
        }

        internal List<IExternalSrcChanConfig> Sources
        {
            get { return sources; }
        }

        internal ISystemControl SysCtrl
        {
            get { return actionClass != null ? actionClass.ISysCtrl : null; }
        }

        public int Count { get { return sources.Count; } }

        /// <summary>
        /// A source's config by its number; the plain numbers name the sources in order.
        /// </summary>
        public IExternalSrcChanConfig this[MTEnum.ExtSrcEnum key]
        {
            get
            {
                // As in the internal collection, the cast requires every entry to be an
                // ExternalSrcChanConfig.
                IExternalSrcChanConfig cfg = sources.Find(s => ((ExternalSrcChanConfig)s).SrcNum == key);
                if (cfg == null && (int)key >= 0 && (int)key < sources.Count)
                    cfg = sources[(int)key];
                return cfg;
            }
        }

        public IEnumerator<IExternalSrcChanConfig> GetEnumerator()
        {
            return sources.GetEnumerator();
        }

        public bool IsFastTriggerMode
        {
            get { return isFastTriggerMode; }
            set
            {
                if (isFastTriggerMode != value)
                {
                    isFastTriggerMode = value;
                    RaiseActions();
                    if (IsFastTriggerModeChangedEvent != null)
                        IsFastTriggerModeChangedEvent(this, new ThreeParamEventArgs<bool>(value, chanNum, AppName));
                }
            }
        }

        internal void InitializeFromClone(IExternalSrcChanConfigCollection clone)
        {
            // Copies by position. StartPwr and StopPwr go through the range-checked setters, so a
            // clone value outside the limits throws partway, after earlier sources have already
            // been copied. UseExtPwrList is set with no action or event.
            int i = 0;
            foreach (IExternalSrcChanConfig src in clone)
            {
                if (i < sources.Count)
                {
                    IExternalSrcChanConfig tgt = sources[i];
                    tgt.IsActive = src.IsActive;
                    tgt.IsRFOn = src.IsRFOn;
                    tgt.FlatnessCalActive = src.FlatnessCalActive;
                    tgt.StartPwr = src.StartPwr;
                    tgt.StopPwr = src.StopPwr;
                    ((ExternalSrcChanConfig)tgt).UseExtPwrList = src.UseExtPwrList;
                }
                i++;
            }
            // The channel's fast trigger mode is copied after all sources.
            IsFastTriggerMode = clone.IsFastTriggerMode;
        }

        internal void SetToDefault()
        {
            // Resets through the notifying setters. UseExtPwrList has no notifying setter, so
            // clearing it raises nothing by itself.
            foreach (IExternalSrcChanConfig src in sources)
            {
                src.IsActive = false;
                src.IsRFOn = false;
                src.FlatnessCalActive = false;
                src.StartPwr = IntMTConstants.DfltSrcPower;
                src.StopPwr = IntMTConstants.DfltSrcPower;
                ((ExternalSrcChanConfig)src).UseExtPwrList = false;
            }
            IsFastTriggerMode = false;
        }

        /// <summary>
        /// These expose each event's delegate for the child configs' OnChanged calls.
        /// </summary>
        internal EventHandler<ExternalSrcEventArg<bool>> IsActiveModeChangedHandlers { get { return IsActiveModeChangedEvent; } }
        internal EventHandler<ExternalSrcEventArg<bool>> FlatnessCalActiveModeChangedHandlers { get { return FlatnessCalActiveModeChangedEvent; } }
        internal EventHandler<ExternalSrcEventArg<bool>> IsRFOnChangedHandlers { get { return IsRFOnChangedEvent; } }

        internal void OnChanged(ExternalSrcChanConfig src, EventHandler<ExternalSrcEventArg<bool>> handlers, bool value)
        {
            RaiseActions();
            if (handlers != null)
                handlers(this, new ExternalSrcEventArg<bool>(value, src.SrcNum, chanNum, AppName));
        }

        /// <summary>
        /// Internal so that ExternalSrcChanConfig.SetPower can raise the action without an event.
        /// </summary>
        internal void RaiseActions()
        {
            if (actionClass != null)
            {
                actionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasConfig);
                actionClass.SettingChanges();
            }
        }

        private MTEnum.ApplicationEnum AppName
        {
            get { return actionClass != null ? actionClass.AppName : default(MTEnum.ApplicationEnum); }
        }
    }
}
