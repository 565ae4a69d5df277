/*
 * Serializable spectrum-view setup for IMD measurements. It holds a center frequency, a main-tone
 * delta and an on-display delta, a maximum order, a second-order flag, two tones and a point
 * count. The CenterFrequency and MainToneDeltaOnDisplay setters raise events and, for user-defined
 * parent views, mirror the value to the counter IMD view. While the parent is on, they also push
 * channel settings with a stopped sweep. Persistence uses named entries written by GetObjectData
 * and read back by the protected constructor, and Clone makes a deep copy through that same round
 * trip. InitializeFromClone writes the fields directly without notifying anyone, while
 * SetToDefault routes the frequency and delta values through their setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier.Impl.Utilities;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using AC_MiddleTier.Impl.ActionClass;



namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// describes IMD Spectrum View Setup
    /// </summary>
    [Serializable]
    internal class SpectrumViewSetup : IMDViewSetup<ISpectrumViewTone, ISpectrumViewSetup>, ISpectrumViewSetup
    {
        /// <summary>
        /// Deep Copying the Object using serialization
        /// </summary>
        /// <returns>Returns Cloned Object</returns>
        public object Clone()
        {
            // The whole object graph is written to memory and read back, producing an independent
            // copy that includes the tone list. Handlers are not copied because the event fields
            // are NonSerialized.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(stream, this);
                // Serialize leaves the stream at its end, so it must be rewound or Deserialize
                // would find nothing to read.
                stream.Position = 0;
                return b.Deserialize(stream);
            }
        }

        /// <summary>
        /// Same value that SetToDefault restores. It also applies when a deserialized stream has no
        /// CenterFrequency entry, because field initializers run in the serialization constructor
        /// too.
        /// </summary>
        private long centerFrequency = 1000000000L;
        /// <summary>
        /// NonSerialized, so clones and deserialized instances start with no subscribers.
        /// </summary>
        [NonSerialized]
        private EventHandler centerFrequencyEvent;
        /// <summary>
        /// Occurs when center frequency has changed.
        /// </summary>
        public event EventHandler CenterFrequencyEvent
        {
            add
            {
                // Lock-free add: combine onto the delegate last seen and publish it with
                // CompareExchange. If another thread changed the field in the meantime, the
                // returned value differs and the loop retries on that newer delegate.
                EventHandler prevHandler;
                EventHandler newHandler = centerFrequencyEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler combinedHandler = (EventHandler)Delegate.Combine(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler>(ref centerFrequencyEvent, combinedHandler, prevHandler);
                }
                while (newHandler != prevHandler);
            }
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove; removing a handler
                // that is not subscribed leaves the delegate unchanged.
                EventHandler prevHandler;
                EventHandler newHandler = centerFrequencyEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler removedHandler = (EventHandler)Delegate.Remove(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler>(ref centerFrequencyEvent, removedHandler, prevHandler);
                }
                while (newHandler != prevHandler);
            }
        }

        /// <summary>
        /// NonSerialized like the center-frequency event, so copies carry no subscribers.
        /// </summary>
        [NonSerialized]
        private EventHandler mainToneDeltaOnDisplayEvent;
        /// <summary>
        /// Occurs when MainToneDeltaOnDisplay changes.
        /// </summary>
        public event EventHandler MainToneDeltaOnDisplayEvent
        {
            add
            {
                EventHandler prevHandler;
                EventHandler newHandler = mainToneDeltaOnDisplayEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler combinedHandler = (EventHandler)Delegate.Combine(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler>(ref mainToneDeltaOnDisplayEvent, combinedHandler,
                                                                  prevHandler);
                }
                while (newHandler != prevHandler);
            }
            remove
            {
                EventHandler prevHandler;
                EventHandler newHandler = mainToneDeltaOnDisplayEvent;
                do
                {
                    prevHandler = newHandler;
                    EventHandler removedHandler = (EventHandler)Delegate.Remove(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler>(ref mainToneDeltaOnDisplayEvent, removedHandler,
                                                                  prevHandler);
                }
                while (newHandler != prevHandler);
            }
        }

        /// <summary>
        /// Initializes for SpectrumView by creating Spectrum View Tones.
        /// </summary>
        public override void CreateTones()
        {
            // Appends exactly two tones, with ToneEnum values 0 and 1, to toneSetup without
            // clearing it. InitializeFromClone indexes these tones by position.
            for (int toneCounter = 0;
                 toneCounter < 2;
                 toneCounter++)
            {
                toneSetup.Add(new SpectrumViewTone(this, (ToneEnum)toneCounter));
            }
        }

        /// <summary>
        /// Gets the ActionClas off ISpectrumViewSetup.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get
            {
                // Returns null when there is no parent; the setters below read AppName from it
                // only inside their Parent != null checks.
                return Parent != null ? AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[Parent.ChannelNum].ActiveAppActionObj : null;
            }
        }

        /// <summary>
        /// Spacing between the two main tones. Its setter always informs the parent, unlike the
        /// on-display value, which also raises an event and mirrors to the counter view.
        /// </summary>
        private long mainToneDelta = 3000000L;
        private long mainToneDeltaOnDisplay = 3000000L;  // represents the delta that exists between the Tone i.e Marker 1 and 2 on the display
        private IMDResponseIMOrderEnum maximumOrder = IMDResponseIMOrderEnum.Order9;

        /// <summary>
        /// Default point count, also restored by SetToDefault; it is exposed as uint internally and
        /// as int through ISpectrumViewSetup.
        /// </summary>
        private uint numberOfPoints = 201;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">measuements parent view</param>
        public SpectrumViewSetup(IMDView parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SpectrumViewSetup()
            : base(null)
        {
        }

        /// <summary>
        /// NonSerialized event storage for power changes, raised by FirePowerChangedEvent; add and
        /// remove use the same compare-and-swap pattern.
        /// </summary>
        [NonSerialized]
        private EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> powerChanged;
        /// <summary>
        /// Occurs when power has changed.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> PowerChangedEvent
        {
            add
            {
                EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> prevHandler;
                EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> newHandler = powerChanged;
                do
                {
                    prevHandler = newHandler;
                    EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> combinedHandler = (EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>)Delegate.Combine(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>>(ref powerChanged, combinedHandler, prevHandler);
                }
                while (newHandler != prevHandler);
            }
            remove
            {
                EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> prevHandler;
                EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> newHandler = powerChanged;
                do
                {
                    prevHandler = newHandler;
                    EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>> removedHandler = (EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>)Delegate.Remove(prevHandler, value);
                    newHandler =
                        Interlocked.CompareExchange<EventHandler<ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>>>(ref powerChanged, removedHandler, prevHandler);
                }
                while (newHandler != prevHandler);
            }
        }

        /// <summary>
        /// Does nothing without a parent. Otherwise it raises PowerChangedEvent with sweep mode
        /// Fixed, the parent's channel and val, then requests a sweep restart only when
        /// updateSettings is true and the parent is on.
        /// </summary>
        internal void FirePowerChangedEvent(float val, bool updateSettings)
        {
            if (Parent != null)
            {
                if (powerChanged != null)
                {
                    powerChanged(this, new ThreeParamEventArgs<IMDSweepModeEnum, ChannelEnum, float>(IMDSweepModeEnum.Fixed, Parent.ChannelNum, val));
                }

                // The parent is cast to ApplyIMDView here, so a parent of another IMDView type
                // would throw.
                if (updateSettings && Parent.IsOn)
                {
                    ((ApplyIMDView)Parent).SetRestartSweepAction();
                }
            }
        }

        #region ISerializable Members

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        protected SpectrumViewSetup(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Entries are matched by name, and unknown names are ignored. A missing entry leaves
            // the field at its initializer value; if a cast fails, the error is logged and the
            // fields already read keep their values.
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    // Each cast must match the type GetObjectData stored: long for frequencies and
                    // deltas, bool, the order enum, the tone list, and uint for points.
                    switch (entry.Name)
                    {
                        case "CenterFrequency":
                            centerFrequency = (long)entry.Value;
                            break;
                        case "MainToneDelta":
                            mainToneDelta = (long)entry.Value;
                            break;
                        case "MainToneDeltaOnDisplay":
                            mainToneDeltaOnDisplay = (long)entry.Value;
                            break;
                        case "IncludeSecondOrder":
                            includeSecondOrder = (bool)entry.Value;
                            break;
                        case "MaximumOrder":
                            maximumOrder = (IMDResponseIMOrderEnum)entry.Value;
                            break;
                        case "ToneSetup":
                            // Replaces the whole tone list with the deserialized one, so
                            // CreateTones is not needed after deserialization.
                            toneSetup = (IList<ISpectrumViewTone>)entry.Value;
                            break;
                        case "NumPoints":
                            numberOfPoints = (uint)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumViewSetup", ex);
            }
        }

        /// <summary>
        /// No initializer, so it defaults to false when the stream has no IncludeSecondOrder entry.
        /// </summary>
        bool includeSecondOrder;

        /// <summary>
        /// Gets obect data
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data is written first, then this class's entries; their names must match
                // the cases in the serialization constructor.
                base.GetObjectData(info, context);

                info.AddValue("CenterFrequency", centerFrequency);
                info.AddValue("MainToneDelta", mainToneDelta);
                info.AddValue("MainToneDeltaOnDisplay", mainToneDeltaOnDisplay);
                info.AddValue("IncludeSecondOrder", includeSecondOrder);
                info.AddValue("MaximumOrder", maximumOrder);
                info.AddValue("ToneSetup", toneSetup);
                info.AddValue("NumPoints", numberOfPoints);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Gets and sets Center Frequency.
        /// </summary>
        public long CenterFrequency
        {
            get
            {
                return this.centerFrequency;
            }
            set
            {
                // Skipping equal values stops the mirroring from looping. When this setup sets the
                // counter view's CenterFrequency, that view's check at the mirror step finds this
                // value already equal and stops.
                if (this.centerFrequency != value)
                {

                    // The old value is kept to detect an upward crossing of CondorSrcSwitchedFreq
                    // below.
                    long prev = this.centerFrequency;
                    this.centerFrequency = value;
                    if (Parent != null)
                    {
                        if (this.centerFrequencyEvent != null)
                        {
                            centerFrequencyEvent(this, new ThreeParamEventArgs<long>(this.centerFrequency, base.Parent.ChannelNum, this.ActionClass.AppName));
                        }

                        // A user-defined view that is on gets its channel settings re-applied with
                        // the sweep stopped.
                        if (Parent.IsOn && Parent.CreationType == CreationType.UserDefined)
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep((ApplyIMDView)Parent);
                        }
                        if (Parent.CreationType == CreationType.UserDefined)
                        {
                            // Fires only on an upward crossing while on and in ModBB. With switch
                            // frequency S, moving from S to S+1 sets the DSP translation flag, but
                            // moving from S+1 down to S does not.
                            if (Parent.IsOn && Parent.IsInModBB && prev <= SystemControl.Instance.CondorSrcSwitchedFreq && value > SystemControl.Instance.CondorSrcSwitchedFreq)
                            {
                                ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                                ActionClass.SettingChanges();
                            }
                            // Mirror to the counter view's spectrum setup so both views share the
                            // center frequency.
                            if (Parent.CounterIMDView.SpectrumView.CenterFrequency != value)
                            {
                                Parent.CounterIMDView.SpectrumView.CenterFrequency = value; 
                            }
                        }                        
                    }
                }
            }
        }


        /// <summary>
        /// Gets and sets MainToneDelta.
        /// </summary>
        public long MainToneDelta
        {
            get
            {
                return this.mainToneDelta;
            }
            set
            {
                // There is no equality check, so the parent is informed even when the value is
                // unchanged.
                this.mainToneDelta = value;
                this.InformParentOfDeltaChange();
            }
        }

        /// <summary>
        /// Gets and sets MainToneDeltaOnDisplay.
        /// </summary>
        public long MainToneDeltaOnDisplay
        {
            get
            {
                return this.mainToneDeltaOnDisplay;
            }
            set
            {
                // There is no equality check here either, so the event fires and the settings push
                // repeats on every assignment.
                this.mainToneDeltaOnDisplay = value;
                this.InformParentOfDeltaChange();
                if (Parent != null)
                {
                    if (this.mainToneDeltaOnDisplayEvent != null)
                    {
                        this.mainToneDeltaOnDisplayEvent(this,new ThreeParamEventArgs<long>(mainToneDeltaOnDisplay, base.Parent.ChannelNum, this.ActionClass.AppName));
                    }

                    if (Parent.CreationType == CreationType.UserDefined)
                    {
                        // Mirrors into the counter view's SweptFrequency setup, not its
                        // SpectrumView. The inequality check ends the back-and-forth between the
                        // two views.
                        if (Parent.CounterIMDView.SweptFrequency.MainToneDeltaOnDisplay != value)
                        {
                            Parent.CounterIMDView.SweptFrequency.MainToneDeltaOnDisplay = value; 
                        }

                        // Settings are pushed after mirroring, so the counter view already holds
                        // the new delta.
                        if (Parent.IsOn)
                        {
                            SystemControl.Instance.IMDViewController.SetChannelSettingsWithStopSweep((ApplyIMDView)Parent);
                        }                        
                    }
                    
                }                
            }
        }

        #region ISpectrumViewSetup Members
        
        /// <summary>
        /// Sets SpectrumViewSetup parmaters to default values.
        /// </summary>
        internal override void SetToDefault()
        {
            // The order flag, maximum order and point count are written directly. The deltas and
            // center frequency go through their setters, so they may raise events, mirror and push
            // settings when a parent is set.
            includeSecondOrder = false;
            maximumOrder = IMDResponseIMOrderEnum.Order9;
            MainToneDelta = 3000000L;
            MainToneDeltaOnDisplay = 3000000L;
            CenterFrequency = 1000000000L;
            // Each tone must be a SpectrumViewTone or the cast throws.
            foreach (IIMDViewTone tone in ToneSetup)
            {
                ((SpectrumViewTone)tone).SetToDefault();
            }
            numberOfPoints = 201;
        }

        int ISpectrumViewSetup.NumberOfPoints
        {
            get { return (int)this.numberOfPoints; }
        }

        /// <summary>
        /// Internal uint view of the point count with no range check; the ISpectrumViewSetup
        /// version returns it cast to int.
        /// </summary>
        internal uint NumberOfPoints
        {
            get
            {
                return this.numberOfPoints;
            }
            set
            {
                this.numberOfPoints = value;
            }
        }

        /// <summary>
        /// Initializes Spectrum View Setup from clone
        /// </summary>
        /// <param name="clone">Spectrum View Setup to be cloned</param>
        internal override void InitializeFromClone(ISpectrumViewSetup clone)
        {
            // A null clone or a clone with no tone list falls back to SetToDefault. Otherwise
            // fields are assigned directly, so no events fire and nothing is mirrored or pushed to
            // hardware.
            try
            {
                if (clone != null && clone.ToneSetup != null)
                {
                    this.centerFrequency = clone.CenterFrequency;
                    this.mainToneDelta = clone.MainToneDelta;
                    this.mainToneDeltaOnDisplay = clone.MainToneDeltaOnDisplay;

                    // Loops over the clone's tone count and indexes this setup's tones by
                    // position, so this setup needs at least as many tones as the clone.
                    for (int i = 0; i < clone.ToneSetup.Count; ++i)
                    {
                        // this tone setup is already created from cloned object
                        ((SpectrumViewTone)this.toneSetup[i]).InitializeFromClone(clone.ToneSetup[i]);
                    }
                    this.includeSecondOrder = clone.IncludeSecondOrder;
                    this.maximumOrder = clone.MaxOrder;

                    try
                    {
                        // The uint NumberOfPoints is only on the concrete class. If the clone is
                        // another ISpectrumViewSetup, the cast throws and the inner catch keeps
                        // the current point count.
                        this.numberOfPoints = ((SpectrumViewSetup)clone).NumberOfPoints;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gets and sets the maximum order.
        /// </summary>
        public IMDResponseIMOrderEnum MaxOrder
        {
            get { return maximumOrder; }
            set { maximumOrder = value; }
        }

        /// <summary>
        /// Gets and sets IncludeSecondOrder, flag indicating if second order is included.
        /// </summary>
        public bool IncludeSecondOrder
        {
            get { return includeSecondOrder; }
            set
            {
                includeSecondOrder = value;
            }
        }

        /// <summary>
        /// True only with a parent in ModBB and a center frequency strictly above
        /// CondorSrcSwitchedFreq. Example: with switch frequency S, a center of S gives false and
        /// S+1 gives true.
        /// </summary>
        internal bool IsAboveCondorSwitchBandWhenInModBB
        {
            get
            {   
                bool value = false;
                if (Parent != null)
                {
                    if (Parent.IsInModBB)
                    {
                        // The switch frequency is cast to long before the comparison with
                        // centerFrequency.
                        long condSwitchFreq = (long)SystemControl.Instance.CondorSrcSwitchedFreq;
                        if (centerFrequency <= condSwitchFreq)
                        {
                            value = false;
                        }
                        else if (centerFrequency > condSwitchFreq)
                        {
                            value = true;
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Defaults to Source without a parent. Otherwise IMDHelperFunctions decides from tone 1's
        /// source, the SecondSource_031 option and the above-switch-band flag.
        /// </summary>
        internal IMDPowerTypeUsed Tone1PowerTypeUsed
        {
            get
            {
                IMDPowerTypeUsed type = IMDPowerTypeUsed.Source;
                if (Parent != null)
                {
                    type = IMDHelperFunctions.GetPowerTypeUsedforIMD(Parent.Tone1Source, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, IsAboveCondorSwitchBandWhenInModBB);
                }
                return type;
            }
        }

        /// <summary>
        /// Same rule as tone 1, but using the parent's Tone2Source.
        /// </summary>
        internal IMDPowerTypeUsed Tone2PowerTypeUsed
        {
            get
            {
                IMDPowerTypeUsed type = IMDPowerTypeUsed.Source;
                if (Parent != null)
                {
                    type = IMDHelperFunctions.GetPowerTypeUsedforIMD(Parent.Tone2Source, SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031, IsAboveCondorSwitchBandWhenInModBB);
                }
                return type;
            }
        }
        #endregion
    }
}
