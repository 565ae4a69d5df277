/*
 * Keeps the system-wide internal and external source objects, the power setting for each source,
 * and the path of each source's flatness cal file. A query on a source refreshes its ranges and
 * then asks its collection to raise the update event. Internal sources read their ranges from the
 * model's configuration, and external sources read theirs from the DSP's system channel. The power
 * setters check a value against the last successfully queried range. Any real change sets the DSP
 * system measurement config flag and calls SettingChanges, so the new setup goes to the hardware.
 * Each object holds its collection in a non-serialized field, so after deserialization that field
 * is null and the null checks let queries and setters work without it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One of the instrument's internal sources: its frequency and power range come from the
    /// model's configuration; a query reads them again and tells the collection's clients.
    /// </summary>
    [Serializable]
    internal class InternalSrc : IInternalSrc, IBlankIntSrc
    {
        /// <summary>
        /// The source's number, which the collection's indexer matches first, before it falls back
        /// to list position.
        /// </summary>
        private MTEnum.IntSrcEnum srcNum;
        private int address;
        private double lowFreq, highFreq;
        private float lowPwr, highPwr;
        private bool isOn;
        /// <summary>
        /// Starts as NoResponse, so a source that was never queried counts as unanswered.
        /// InternalSrcPower checks the range only once this reads Success.
        /// </summary>
        private MTEnum.QueryStatus lastQueryStatus = MTEnum.QueryStatus.NoResponse;
        /// <summary>
        /// Set by the owner through the internal setter. SrcPower reads 0 while it is null.
        /// </summary>
        private IInternalSrcPower srcPowerConfig;
        /// <summary>
        /// Not serialized. A deserialized source has no collection, so MaxPtsAllowForSrc gives 0
        /// and a query marks the source off and raises no event.
        /// </summary>
        [NonSerialized]
        private InternalSrcCollection parent;

        public InternalSrc(MTEnum.IntSrcEnum srcNum, int address, InternalSrcCollection parent)
        {
            this.srcNum = srcNum;
            this.address = address;
            this.parent = parent;
        }

        public MTEnum.IntSrcEnum SrcNum { get { return srcNum; } }
        public int Address { get { return address; } }
        public double HighFreq { get { return highFreq; } }
        public double LowFreq { get { return lowFreq; } }
        public bool IsOn { get { return isOn; } }
        public string ModelStr { get { return "Internal"; } }
        /// <summary>
        /// The point limit is the model maximum that the collection reads. It is 0 without a
        /// collection or configuration.
        /// </summary>
        public int MaxPtsAllowForSrc { get { return parent != null ? parent.MaxPoints : 0; } }
        public float VerID { get { return 0.0f; } }
        public float LowPwr { get { return lowPwr; } }
        public float HighPwr { get { return highPwr; } }
        public MTEnum.QueryStatus LastQueryStatus { get { return lastQueryStatus; } }
        public float SrcPower { get { return srcPowerConfig != null ? srcPowerConfig.Power : 0.0f; } }

        public IInternalSrcPower SrcPowerConfig
        {
            get { return srcPowerConfig; }
            internal set { srcPowerConfig = value; }
        }

        public void QueryIntSrcInfo()
        {
            // If the collection, its system control or the configuration is missing, the source is
            // marked off with NoResponse. Its earlier ranges stay readable because they are not
            // cleared.
            ISystemConfiguration config = parent != null && parent.SysCtrl != null ? parent.SysCtrl.Configuration : null;
            if (config == null)
            {
                isOn = false;
                lastQueryStatus = MTEnum.QueryStatus.NoResponse;
            }
            else
            {
                // The frequency and power ranges come straight from the model configuration, so
                // every internal source gets the same ranges.
                lowFreq = config.LowSrcFreq;
                highFreq = config.HighSrcFreq;
                lowPwr = config.MinSrcPower;
                highPwr = config.MaxSrcPower;
                isOn = true;
                lastQueryStatus = MTEnum.QueryStatus.Success;
            }
            // The event fires on both outcomes, so clients also hear when a source can no longer
            // be read.
            if (parent != null)
                parent.InformClientOfUpdate(this);
        }
    }

    /// <summary>
    /// The instrument's internal sources (two, or four with the external-ports test set).
    /// </summary>
    [Serializable]
    internal class InternalSrcCollection : MTObjectsWithSystemControl, IInternalSrcCollection
    {
        /// <summary>
        /// The owner fills this through Sources. The order matters, because the indexer falls back
        /// to position.
        /// </summary>
        private List<IInternalSrc> sources = new List<IInternalSrc>();

        /// <summary>
        /// The field is kept out of serialization so subscribers are not stored with the
        /// collection.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<IBlankIntSrc>> UpdateInternalSrcEvent;

        public InternalSrcCollection(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        internal List<IInternalSrc> Sources
        {
            get { return sources; }
            set { sources = value; }
        }

        /// <summary>
        /// The most points a source list may hold (the model's maximum).
        /// </summary>
        internal int MaxPoints
        {
            // Gives 0 when there is no system control or configuration.
            get { return SysCtrl != null && SysCtrl.Configuration != null ? SysCtrl.Configuration.MaxNumPointAvailable : 0; }
        }

        public int Count { get { return sources.Count; } }

        /// <summary>
        /// A source by its number; the plain numbers (Source1…) name the sources in order.
        /// </summary>
        public IInternalSrc this[MTEnum.IntSrcEnum key]
        {
            get
            {
                // A source whose SrcNum equals the key is returned first. If none matches and the
                // key's integer value k lies in 0..Count-1, the k-th source is returned. With
                // three sources, a key whose value is 5 gives null.
                IInternalSrc src = sources.Find(s => s.SrcNum == key);
                if (src == null && (int)key >= 0 && (int)key < sources.Count)
                    src = sources[(int)key];
                return src;
            }
        }

        public IEnumerator<IInternalSrc> GetEnumerator()
        {
            return sources.GetEnumerator();
        }

        /// <summary>
        /// Queries the sources in list order. Each query raises its own update event, and nothing
        /// is sent to the hardware here.
        /// </summary>
        public void QueryAllSources()
        {
            foreach (IInternalSrc src in sources)
                src.QueryIntSrcInfo();
        }

        /// <summary>
        /// Queries the first two sources; with setIntSrcRelatedConfig the measurement config that
        /// uses them goes to the hardware.
        /// </summary>
        public void QueryIntSrc1and2(bool setIntSrcRelatedConfig)
        {
            // Queries at most the first two list entries, or fewer if the list is shorter.
            for (int i = 0; i < sources.Count && i < 2; i++)
                sources[i].QueryIntSrcInfo();
            // The flag plus SettingChanges schedules the system measurement config. Both are
            // skipped when no action class is reachable.
            if (setIntSrcRelatedConfig && SysCtrl != null && SysCtrl.ActionClass != null)
            {
                SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                SysCtrl.ActionClass.SettingChanges();
            }
        }

        /// <summary>
        /// Called by InternalSrc after every query. Nothing happens when there are no subscribers.
        /// </summary>
        internal void InformClientOfUpdate(InternalSrc src)
        {
            if (UpdateInternalSrcEvent != null)
                UpdateInternalSrcEvent(this, new OneParamEventArg<IBlankIntSrc>(src));
        }
    }

    /// <summary>
    /// An internal source's power: kept in the source's power range; a flatness cal for it
    /// exists when its file is there.
    /// </summary>
    [Serializable]
    internal class InternalSrcPower : IInternalSrcPower
    {
        private MTEnum.IntSrcEnum srcNum;
        /// <summary>
        /// Starts at the default power until a value is set.
        /// </summary>
        private float power = IntMTConstants.DfltSrcPower;
        [NonSerialized]
        private InternalSrcCollection parent;

        public InternalSrcPower(MTEnum.IntSrcEnum srcNum, InternalSrcCollection parent)
        {
            this.srcNum = srcNum;
            this.parent = parent;
        }

        public float Power
        {
            get { return power; }
            set
            {
                // The matching source is found through the collection's indexer, so its queried
                // range can be used.
                IInternalSrc src = parent != null ? parent[srcNum] : null;
                // The range check applies only after a successful query. Before that, or without a
                // collection, any value is taken. Example: with LowPwr -10 and HighPwr 10, setting
                // 12 throws and leaves the power unchanged, while 10 is accepted.
                if (src != null && src.LastQueryStatus == MTEnum.QueryStatus.Success && (value < src.LowPwr || value > src.HighPwr))
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid source power");
                // Setting the value already held does nothing, so no hardware update is raised.
                if (power != value)
                {
                    power = value;
                    if (parent != null && parent.SysCtrl != null && parent.SysCtrl.ActionClass != null)
                    {
                        parent.SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                        parent.SysCtrl.ActionClass.SettingChanges();
                    }
                }
            }
        }

        public void PerformFlatnessCal()
        {
            // Always throws. The message points callers to the port's flatness cal.
            throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Not available", "An internal source's flatness is calibrated with the port's flatness cal");
        }

        public bool FlatnessCalExist()
        {
            // Only checks that the file exists and does not read it. The path uses the Int kind
            // and this power's source number.
            return System.IO.File.Exists(SourceFlatnessCalPath.Of("Int", (int)srcNum));
        }
    }

    /// <summary>
    /// An external source on the GPIB: its address, and the identity, frequency and power range
    /// the DSP reads from it (GetExtSrcInfo). A source that gives no range has not answered.
    /// </summary>
    [Serializable]
    internal class ExternalSrc : IExternalSrc, IBlankExtSrc
    {
        private MTEnum.ExtSrcEnum srcNum;
        private int address;
        private double lowFreq, highFreq;
        private float lowPwr, highPwr, verID;
        private int maxPts;
        /// <summary>
        /// Empty until a query is answered.
        /// </summary>
        private string modelStr = "";
        private bool isOn;
        private MTEnum.QueryStatus lastQueryStatus = MTEnum.QueryStatus.NoResponse;
        private IExternalSrcPower srcPowerConfig;
        /// <summary>
        /// Null after deserialization. IndexOf is then never reached, the index is -1, and a query
        /// reports NoResponse.
        /// </summary>
        [NonSerialized]
        private ExternalSrcCollection parent;

        public ExternalSrc(MTEnum.ExtSrcEnum srcNum, int address, ExternalSrcCollection parent)
        {
            this.srcNum = srcNum;
            this.address = address;
            this.parent = parent;
        }

        public MTEnum.ExtSrcEnum SrcNum { get { return srcNum; } }

        public int Address
        {
            get { return address; }
            internal set
            {
                // A new address makes the last query void. The source is marked off with
                // NoResponse until it is queried again, though the old name and ranges stay
                // readable. Assigning the same address changes nothing.
                if (address != value)
                {
                    address = value;
                    isOn = false;
                    lastQueryStatus = MTEnum.QueryStatus.NoResponse;
                }
            }
        }

        public double HighFreq { get { return highFreq; } }
        public double LowFreq { get { return lowFreq; } }
        public bool IsOn { get { return isOn; } }
        public string ModelStr { get { return modelStr; } }
        public int MaxPtsAllowForSrc { get { return maxPts; } }
        public float VerID { get { return verID; } }
        public float LowPwr { get { return lowPwr; } }
        public float HighPwr { get { return highPwr; } }
        public MTEnum.QueryStatus LastQueryStatus { get { return lastQueryStatus; } }
        public float SrcPower { get { return srcPowerConfig != null ? srcPowerConfig.Power : 0.0f; } }

        public IExternalSrcPower SrcPowerConfig
        {
            get { return srcPowerConfig; }
            internal set { srcPowerConfig = value; }
        }

        public void QueryExtSrcInfo()
        {
            // The DSP fills this struct. SrcName needs a buffer of the DSP string length before
            // the call.
            DspConst.EXT_SOURCE_ID info = new DspConst.EXT_SOURCE_ID();
            info.SrcName = new uint[DspConst.DSP_ASCII_STR_LEN];
            // The DSP addresses an external source by its position in the collection, not by
            // SrcNum. The index is -1 when the source has no collection or is not in the list.
            int index = parent != null ? parent.IndexOf(this) : -1;
            bool answered = false;
            // Only positions below MAX_EXT_SRCS are queried, and only when the hardware access
            // object is present. Otherwise the source counts as unanswered.
            if (index >= 0 && index < (int)DspConst.EXTERNAL_SRCS.MAX_EXT_SRCS && parent.SysCtrl != null && parent.SysCtrl.HamClass != null)
            {
                parent.SysCtrl.HamClass.DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.System).Query
                    .GetExtSrcInfo((DspConst.EXTERNAL_SRCS)index, ref info);
                // A high frequency of zero or less counts as no answer.
                answered = info.HighFreq > 0;
            }
            if (answered)
            {
                StringBuilder name = new StringBuilder();
                // SrcName holds one character per uint and ends at the first zero. A name that
                // fills the whole buffer has no zero and is taken in full.
                foreach (uint c in info.SrcName)
                {
                    if (c == 0)
                        break;
                    name.Append((char)c);
                }
                modelStr = name.ToString();
                maxPts = (int)info.MaxNumPoint;
                verID = info.VerID;
                lowFreq = info.LowFreq;
                highFreq = info.HighFreq;
                lowPwr = info.LowPwr;
                highPwr = info.HighPwr;
            }
            // Without an answer, the previous name, point count and ranges stay, but the source is
            // marked off with NoResponse.
            isOn = answered;
            lastQueryStatus = answered ? MTEnum.QueryStatus.Success : MTEnum.QueryStatus.NoResponse;
            if (parent != null)
                parent.InformClientOfUpdate(this);
        }
    }

    /// <summary>
    /// The external sources (Oslo: four, at their default GPIB addresses).
    /// </summary>
    [Serializable]
    internal class ExternalSrcCollection : MTObjectsWithSystemControl, IExternalSrcCollection
    {
        private List<IExternalSrc> sources = new List<IExternalSrc>();

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<IBlankExtSrc>> UpdateExternalSrcEvent;

        public ExternalSrcCollection(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        internal List<IExternalSrc> Sources
        {
            get { return sources; }
            set { sources = value; }
        }

        public int Count { get { return sources.Count; } }

        /// <summary>
        /// A source by its number; the plain numbers (Source1…) name the sources in order.
        /// </summary>
        public IExternalSrc this[MTEnum.ExtSrcEnum key]
        {
            get
            {
                // Same lookup as the internal collection: a SrcNum match first, then the position
                // given by the key's integer value, otherwise null.
                IExternalSrc src = sources.Find(s => s.SrcNum == key);
                if (src == null && (int)key >= 0 && (int)key < sources.Count)
                    src = sources[(int)key];
                return src;
            }
        }

        public IEnumerator<IExternalSrc> GetEnumerator()
        {
            return sources.GetEnumerator();
        }

        /// <summary>
        /// The position that ExternalSrc.QueryExtSrcInfo uses as the DSP source slot. It is -1 when
        /// the source is not in the list.
        /// </summary>
        internal int IndexOf(IExternalSrc src)
        {
            return sources.IndexOf(src);
        }

        public void QueryAllSources()
        {
            // The public entry point: it queries every source, informs clients and sends the
            // config.
            QueryAllSources(true);
        }

        /// <summary>
        /// Queries every source; with setExtSrcRelatedConfig the measurement config that uses
        /// them goes to the hardware.
        /// </summary>
        internal void QueryAllSources(bool setExtSrcRelatedConfig)
        {
            QueryAllSources(setExtSrcRelatedConfig, true);
        }

        /// <summary>
        /// As QueryAllSources(bool); without informClients the clients hear of the sources only
        /// through their own queries' events.
        /// </summary>
        internal void QueryAllSources(bool setExtSrcRelatedConfig, bool informClients)
        {
            // The previous flag is saved and restored in finally, so a query that throws, or a
            // nested call, leaves the earlier setting in place.
            bool inform = this.informClients;
            this.informClients = informClients;
            try
            {
                foreach (IExternalSrc src in sources)
                    src.QueryExtSrcInfo();
            }
            finally
            {
                this.informClients = inform;
            }
            // The config goes out only after every source has been queried. It is skipped if any
            // query throws, because the exception leaves the method after the finally block.
            if (setExtSrcRelatedConfig)
                SendExtSrcConfig();
        }

        public void QueryExtSrc1and2(bool setExtSrcRelatedConfig)
        {
            // Unlike QueryAllSources, this does not touch informClients, so events follow whatever
            // the flag currently holds.
            for (int i = 0; i < sources.Count && i < 2; i++)
                sources[i].QueryExtSrcInfo();
            if (setExtSrcRelatedConfig)
                SendExtSrcConfig();
        }

        /// <summary>
        /// Read by InformClientOfUpdate. Only QueryAllSources(bool, bool) changes it, and only
        /// while its loop runs.
        /// </summary>
        [NonSerialized]
        private bool informClients = true;

        internal void InformClientOfUpdate(ExternalSrc src)
        {
            if (informClients && UpdateExternalSrcEvent != null)
                UpdateExternalSrcEvent(this, new OneParamEventArg<IBlankExtSrc>(src));
        }

        /// <summary>
        /// Shared by the query methods. It sets the system measurement config flag and calls
        /// SettingChanges when an action class is reachable.
        /// </summary>
        private void SendExtSrcConfig()
        {
            if (SysCtrl != null && SysCtrl.ActionClass != null)
            {
                SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                SysCtrl.ActionClass.SettingChanges();
            }
        }
    }

    /// <summary>
    /// An external source's power, kept in its power range (and the instrument's limits for
    /// external sources); a flatness cal for it exists when its file is there.
    /// </summary>
    [Serializable]
    internal class ExternalSrcPower : IExternalSrcPower
    {
        private MTEnum.ExtSrcEnum srcNum;
        private float power = IntMTConstants.DfltSrcPower;
        /// <summary>
        /// Follows power on every accepted set. Only InitializeSetup can make the two differ.
        /// </summary>
        private float targetPower = IntMTConstants.DfltSrcPower;
        [NonSerialized]
        private ExternalSrcCollection parent;

        public ExternalSrcPower(MTEnum.ExtSrcEnum srcNum, ExternalSrcCollection parent)
        {
            this.srcNum = srcNum;
            this.parent = parent;
        }

        public float Power
        {
            get { return power; }
            set
            {
                IExternalSrc src = parent != null ? parent[srcNum] : null;
                // The instrument's external-source limits always apply, and a successfully queried
                // source narrows them. Example: if the limits were -20..20 and the source reported
                // -15..25, the allowed range would be -15..20, so 22 would throw.
                float low = IntMTConstants.MinExtSrcPower, high = IntMTConstants.MaxExtSrcPower;
                if (src != null && src.LastQueryStatus == MTEnum.QueryStatus.Success)
                {
                    low = Math.Max(low, src.LowPwr);
                    high = Math.Min(high, src.HighPwr);
                }
                if (value < low || value > high)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid source power");
                // An equal value changes nothing and raises no action.
                if (power != value)
                {
                    power = value;
                    targetPower = value;
                    if (parent != null && parent.SysCtrl != null && parent.SysCtrl.ActionClass != null)
                    {
                        parent.SysCtrl.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSystemMeasConfig);
                        parent.SysCtrl.ActionClass.SettingChanges();
                    }
                }
            }
        }

        /// <summary>
        /// The power the source is levelled to, as the system measurement config sends it.
        /// </summary>
        internal float GetTargetPwr()
        {
            // Returned as stored. The Power setter keeps it equal to power unless a setup was
            // recalled with a different target.
            return targetPower;
        }

        /// <summary>
        /// Takes a copied setup's power and target power as they are (no range check, no
        /// hardware action: the recalled setup goes out with the next commit).
        /// </summary>
        internal void InitializeSetup(float power, float targetPower)
        {
            this.power = power;
            this.targetPower = targetPower;
        }

        public void PerformFlatnessCal()
        {
            throw new AC_MiddleTierPublic.VNAException.VNASystemException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Not available", "An external source's flatness is calibrated with the port's flatness cal");
        }

        public bool FlatnessCalExist()
        {
            // The same file check as the internal power, with the Ext kind.
            return System.IO.File.Exists(SourceFlatnessCalPath.Of("Ext", (int)srcNum));
        }
    }

    /// <summary>
    /// Where a source's flatness cal file lies (beside the ports' flatness cal files).
    /// </summary>
    internal static class SourceFlatnessCalPath
    {
        internal static string Of(string kind, int srcNum)
        {
            // Source numbers are one-based in the file name: kind Int with number 0 gives
            // IntSrc1FlatnessCal.xml in the FlatPowerCal folder. No separator is added after
            // XMLfilePath, so that path must already end with one.
            return IntMTConstants.XMLfilePath + "FlatPowerCal\\" + kind + "Src" + (srcNum + 1) + "FlatnessCal.xml";
        }
    }
}
