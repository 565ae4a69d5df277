/*
 * Holds one channel's rear panel analog output settings and turns each accepted change into a
 * request for the DSP to resend its external analog out configuration. ExtAnalogOut owns the
 * scalar settings and two per-line collections, and each line item keeps a back reference to it,
 * so a change on one line also goes through ExtAnalogOut.SendConfig. SendConfig does nothing until
 * an action class is attached; after deserialization that happens through ActionClass. Public
 * setters validate first, then act only on a real change: store, queue the config, raise the
 * matching event. The SetInternal paths skip validation and config, so restore and reset can send
 * once for everything.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The channel's rear panel analog output: its mode, on/off, sweep ramp start and stop
    /// voltages, TTL pulse width and, per output line, the driven port voltage and TTL level.
    /// Every change queues the DSP's external analog out configuration
    /// (ApplicationActionBase.GetExtAnalogOutConfig reads it back).
    /// </summary>
    [Serializable]
    internal class ExtAnalogOut : IExtAnalogOut, ISerializable
    {
        /// <summary>The analog output drives -10 V to +10 V.</summary>
        private const float minV = -10f;
        private const float maxV = 10f;
        /// <summary>Pulse width limits in seconds (the front panel enters up to 10000 ms).</summary>
        private const float minPulseWidth = 0f;
        private const float maxPulseWidth = 10f;
        private const float defaultPulseWidth = 0.001f;
        /// <summary>The analog output has two lines, whatever the number of test ports.</summary>
        private const int numOutputs = 2;

        private MTEnum.ChannelEnum chanNum;
        [NonSerialized]
        private IIActionClass actionClass;
        /// <summary>
        /// Only the AnalogOutMode setter reads this, to refuse the port 2 modes when it is below 2.
        /// </summary>
        private int maxPort;
        private MTEnum.AnalogOutMode analogOutMode = MTEnum.AnalogOutMode.Horizontal;
        private bool isAnalogOutOn = false;
        /// <summary>
        /// The sweep ramp starts at full range, -10 V to +10 V, the same values SetToDefault
        /// restores.
        /// </summary>
        private float startV = minV;
        private float stopV = maxV;
        private float pulseWidth = defaultPulseWidth;
        private AnalogOutDrivenPortVoltCollection drivenPortVoltCollection;
        private AnalogOutTTLLevelCollection ttlLevelCollection;

        public event EventHandler AnalogOutModeChangeEvent;
        public event EventHandler AnalogOutChangeEvent;
        public event EventHandler StartVChangeEvent;
        public event EventHandler StopVChangeEvent;
        public event EventHandler PulseWidthChangeEvent;

        public ExtAnalogOut(MTEnum.ChannelEnum chanNum, IIActionClass actionClass, int maxPort)
        {
            this.chanNum = chanNum;
            this.actionClass = actionClass;
            this.maxPort = maxPort;
            // Both collections always get numOutputs lines with this object as owner, so a change
            // on a line reaches SendConfig.
            this.drivenPortVoltCollection = new AnalogOutDrivenPortVoltCollection(this, numOutputs);
            this.ttlLevelCollection = new AnalogOutTTLLevelCollection(this, numOutputs);
        }

        protected ExtAnalogOut(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Keys must match the names GetObjectData writes. Field initializers have already
                // run, so a value not read before a failure keeps its default (Horizontal, off,
                // -10 V, +10 V, 1 ms).
                chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", typeof(MTEnum.ChannelEnum));
                maxPort = info.GetInt32("MaxPort");
                analogOutMode = (MTEnum.AnalogOutMode)info.GetValue("AnalogOutMode", typeof(MTEnum.AnalogOutMode));
                isAnalogOutOn = info.GetBoolean("IsAnalogOutOn");
                startV = info.GetSingle("StartV");
                stopV = info.GetSingle("StopV");
                pulseWidth = info.GetSingle("PulseWidth");
                float[] volts = (float[])info.GetValue("DrivenPortVolts", typeof(float[]));
                MTEnum.TTLLevel[] levels = (MTEnum.TTLLevel[])info.GetValue("TTLLevels", typeof(MTEnum.TTLLevel[]));
                drivenPortVoltCollection = new AnalogOutDrivenPortVoltCollection(this, numOutputs);
                ttlLevelCollection = new AnalogOutTTLLevelCollection(this, numOutputs);
                for (int ix = 0; ix < numOutputs && ix < volts.Length && ix < levels.Length; ix++)
                {
                    drivenPortVoltCollection.Items[ix].SetInternal(volts[ix]);
                    ttlLevelCollection.Items[ix].SetInternal(levels[ix]);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize ExtAnalogOut.", e);
                // The error is logged, not thrown, and the collections are created if still
                // missing, so the collection getters do not return null after a failed restore.
                if (drivenPortVoltCollection == null)
                    drivenPortVoltCollection = new AnalogOutDrivenPortVoltCollection(this, numOutputs);
                if (ttlLevelCollection == null)
                    ttlLevelCollection = new AnalogOutTTLLevelCollection(this, numOutputs);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ChanNum", chanNum);
                info.AddValue("MaxPort", maxPort);
                info.AddValue("AnalogOutMode", analogOutMode);
                info.AddValue("IsAnalogOutOn", isAnalogOutOn);
                info.AddValue("StartV", startV);
                info.AddValue("StopV", stopV);
                info.AddValue("PulseWidth", pulseWidth);
                // The line items are not written themselves: their values are flattened into two
                // arrays of numOutputs entries, array index matching line index.
                float[] volts = new float[numOutputs];
                MTEnum.TTLLevel[] levels = new MTEnum.TTLLevel[numOutputs];
                for (int ix = 0; ix < numOutputs; ix++)
                {
                    volts[ix] = drivenPortVoltCollection.Items[ix].DrivenPortVolt;
                    levels[ix] = ttlLevelCollection.Items[ix].TTLLevel;
                }
                info.AddValue("DrivenPortVolts", volts);
                info.AddValue("TTLLevels", levels);
            }
            catch (Exception e)
            {
                // A failure is only logged; entries added to info before it stay there.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ExtAnalogOut.", e);
            }
        }

        /// <summary>
        /// The action class is not serialized: a recalled object gets its channel's.
        /// </summary>
        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        internal void SetToDefault()
        {
            // Reset writes the fields directly, not through the setters, so there is no
            // validation, no change test and no per-line SendConfig; the single SendConfig below
            // covers everything.
            analogOutMode = MTEnum.AnalogOutMode.Horizontal;
            isAnalogOutOn = false;
            startV = minV;
            stopV = maxV;
            pulseWidth = defaultPulseWidth;
            for (int ix = 0; ix < numOutputs; ix++)
            {
                // SetInternal still raises each line's own change event.
                drivenPortVoltCollection.Items[ix].SetInternal(0f);
                ttlLevelCollection.Items[ix].SetInternal(MTEnum.TTLLevel.Low);
            }
            SendConfig();
            // All five events are raised even for settings that were already at their defaults.
            Raise(AnalogOutModeChangeEvent);
            Raise(AnalogOutChangeEvent);
            Raise(StartVChangeEvent);
            Raise(StopVChangeEvent);
            Raise(PulseWidthChangeEvent);
        }

        /// <summary>
        /// Queues the external analog out configuration for the DSP.
        /// </summary>
        internal void SendConfig()
        {
            if (actionClass != null)
            {
                // The same flag covers every setting and every line, so a change to any of them
                // asks for the whole configuration; SettingChanges is then called on the action
                // class.
                actionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendExtAnalogOutConfig);
                actionClass.SettingChanges();
            }
        }

        /// <summary>
        /// Takes the delegate as a parameter, so the null check and the call use the same snapshot
        /// even if a handler is removed in between.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The output line a port key names: the port enum has several names for ports 1 and 2.
        /// </summary>
        internal static int LineIndex(MTEnum.PortNumberEnum key)
        {
            switch (key)
            {
                case MTEnum.PortNumberEnum.Port1:
                case MTEnum.PortNumberEnum.PortNum1:
                case MTEnum.PortNumberEnum.PortNumber1:
                    return 0;
                case MTEnum.PortNumberEnum.Port2:
                case MTEnum.PortNumberEnum.PortNum2:
                    return 1;
                default:
                    return (int)key;
            }
        }

        internal static void CheckVoltage(float value)
        {
            // Both limits are inclusive: 10 V passes, while 10.5 V throws a RangeError
            // VNAArgumentException and the caller's value is not stored.
            if (value < minV || value > maxV)
                throw new VNAArgumentException(ExceptionEnum.RangeError, "Voltage must be within " + minV + " V and " + maxV + " V.", "Out of range.");
        }

        public MTEnum.AnalogOutMode AnalogOutMode
        {
            get { return analogOutMode; }
            set
            {
                // Port2 and Ports1_2 need a second port; with maxPort below 2 the request throws
                // before anything changes.
                if ((value == MTEnum.AnalogOutMode.Port2 || value == MTEnum.AnalogOutMode.Ports1_2) && maxPort < 2)
                    throw new VNAArgumentException(ExceptionEnum.RangeError, "Port 2 is not available.", "Not Allowed.");
                // Only a different value is stored, queues the config and raises the event;
                // assigning the current value does nothing.
                if (analogOutMode != value)
                {
                    analogOutMode = value;
                    SendConfig();
                    Raise(AnalogOutModeChangeEvent);
                }
            }
        }

        public bool IsAnalogOutOn
        {
            get { return isAnalogOutOn; }
            set
            {
                if (isAnalogOutOn != value)
                {
                    isAnalogOutOn = value;
                    SendConfig();
                    Raise(AnalogOutChangeEvent);
                }
            }
        }

        public float StartV
        {
            get { return startV; }
            set
            {
                // Validation runs before the equality test, so an out-of-range value always
                // throws.
                CheckVoltage(value);
                if (startV != value)
                {
                    startV = value;
                    SendConfig();
                    Raise(StartVChangeEvent);
                }
            }
        }

        public float StopV
        {
            get { return stopV; }
            set
            {
                CheckVoltage(value);
                if (stopV != value)
                {
                    stopV = value;
                    SendConfig();
                    Raise(StopVChangeEvent);
                }
            }
        }

        /// <summary>
        /// TTL pulse width in seconds.
        /// </summary>
        public float PulseWidth
        {
            get { return pulseWidth; }
            set
            {
                // Inclusive bounds in seconds: 0.0005 (0.5 ms) and 10 (10000 ms) pass, 10.001
                // throws.
                if (value < minPulseWidth || value > maxPulseWidth)
                    throw new VNAArgumentException(ExceptionEnum.RangeError, "Pulse width must be within " + minPulseWidth + " s and " + maxPulseWidth + " s.", "Out of range.");
                if (pulseWidth != value)
                {
                    pulseWidth = value;
                    SendConfig();
                    Raise(PulseWidthChangeEvent);
                }
            }
        }

        /// <summary>
        /// The same fixed limits CheckVoltage enforces on StartV, StopV and each line voltage.
        /// </summary>
        public float MinV { get { return minV; } }
        public float MaxV { get { return maxV; } }

        /// <summary>
        /// Lines are reached through these interface views by port key, mapped by LineIndex.
        /// </summary>
        public IDrivenPortVoltCollection DrivenPortVoltCollection { get { return drivenPortVoltCollection; } }
        public ITTLLevelCollection TTLLevelCollection { get { return ttlLevelCollection; } }
    }

    /// <summary>
    /// The voltage one analog output line drives in DrivenPort mode.
    /// </summary>
    [Serializable]
    internal class AnalogOutDrivenPortVolt : IDrivenPortVolt
    {
        /// <summary>
        /// Used only to ask the owner to resend the configuration after a user change.
        /// </summary>
        private readonly ExtAnalogOut owner;
        private float drivenPortVolt = 0f;

        public event EventHandler DrivenPortVoltChangeEvent;

        internal AnalogOutDrivenPortVolt(ExtAnalogOut owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Stores without range check or SendConfig; ExtAnalogOut uses it to restore and reset
        /// lines, where it sends the config itself or not at all.
        /// </summary>
        internal void SetInternal(float value)
        {
            drivenPortVolt = value;
            if (DrivenPortVoltChangeEvent != null)
                DrivenPortVoltChangeEvent(this, EventArgs.Empty);
        }

        public float DrivenPortVolt
        {
            get { return drivenPortVolt; }
            set
            {
                // Order: validate, then store and raise this line's event through SetInternal,
                // then queue the owner's config.
                ExtAnalogOut.CheckVoltage(value);
                if (drivenPortVolt != value)
                {
                    SetInternal(value);
                    owner.SendConfig();
                }
            }
        }
    }

    [Serializable]
    internal class AnalogOutDrivenPortVoltCollection : IDrivenPortVoltCollection
    {
        /// <summary>
        /// List position is the line index that LineIndex maps port keys to.
        /// </summary>
        internal readonly List<AnalogOutDrivenPortVolt> Items = new List<AnalogOutDrivenPortVolt>();

        internal AnalogOutDrivenPortVoltCollection(ExtAnalogOut owner, int count)
        {
            for (int ix = 0; ix < count; ix++)
                Items.Add(new AnalogOutDrivenPortVolt(owner));
        }

        /// <summary>
        /// Keyed by port: Port1 (index 0) is the first output line.
        /// </summary>
        public IDrivenPortVolt this[MTEnum.PortNumberEnum key]
        {
            get { return Items[ExtAnalogOut.LineIndex(key)]; }
            // Replaces the line item; the cast makes any IDrivenPortVolt that is not an
            // AnalogOutDrivenPortVolt throw InvalidCastException.
            set { Items[ExtAnalogOut.LineIndex(key)] = (AnalogOutDrivenPortVolt)value; }
        }

        public IEnumerator<IDrivenPortVolt> GetEnumerator()
        {
            foreach (AnalogOutDrivenPortVolt item in Items)
                yield return item;
        }
    }

    /// <summary>
    /// The TTL level one analog output line gives in TTL mode.
    /// </summary>
    [Serializable]
    internal class AnalogOutTTLLevel : ITTLLevel
    {
        private readonly ExtAnalogOut owner;
        private MTEnum.TTLLevel ttlLevel = MTEnum.TTLLevel.Low;

        public event EventHandler TTLLevelChangeEvent;

        internal AnalogOutTTLLevel(ExtAnalogOut owner)
        {
            this.owner = owner;
        }

        internal void SetInternal(MTEnum.TTLLevel value)
        {
            ttlLevel = value;
            if (TTLLevelChangeEvent != null)
                TTLLevelChangeEvent(this, EventArgs.Empty);
        }

        public MTEnum.TTLLevel TTLLevel
        {
            get { return ttlLevel; }
            set
            {
                // No range check for levels: any change stores, raises TTLLevelChangeEvent, then
                // queues the owner's config.
                if (ttlLevel != value)
                {
                    SetInternal(value);
                    owner.SendConfig();
                }
            }
        }
    }

    [Serializable]
    internal class AnalogOutTTLLevelCollection : ITTLLevelCollection
    {
        internal readonly List<AnalogOutTTLLevel> Items = new List<AnalogOutTTLLevel>();

        internal AnalogOutTTLLevelCollection(ExtAnalogOut owner, int count)
        {
            for (int ix = 0; ix < count; ix++)
                Items.Add(new AnalogOutTTLLevel(owner));
        }

        public ITTLLevel this[MTEnum.PortNumberEnum key]
        {
            get { return Items[ExtAnalogOut.LineIndex(key)]; }
            // Same mapping and cast rule as the driven port voltage collection.
            set { Items[ExtAnalogOut.LineIndex(key)] = (AnalogOutTTLLevel)value; }
        }

        public IEnumerator<ITTLLevel> GetEnumerator()
        {
            foreach (AnalogOutTTLLevel item in Items)
                yield return item;
        }
    }
}
