using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The ports of a port pair, for building the cal port a set of pairs covers.
    /// </summary>
    internal static class CalSubSetPorts
    {
        private static readonly TransmissionPort[] pairs =
        {
            TransmissionPort.Port12, TransmissionPort.Port13, TransmissionPort.Port14,
            TransmissionPort.Port23, TransmissionPort.Port24, TransmissionPort.Port34
        };

        /// <summary>
        /// The port pairs from 1-2 up to last.
        /// </summary>
        internal static IEnumerable<TransmissionPort> PairsUpTo(TransmissionPort last)
        {
            foreach (TransmissionPort p in pairs)
            {
                if ((int)p <= (int)last)
                {
                    yield return p;
                }
            }
        }

        /// <summary>
        /// The cal port that covers every port of the given pairs (1-2 and 3-4 give Port1234),
        /// Port12 when no pair is given.
        /// </summary>
        internal static CalPort CalPortOf(IEnumerable<TransmissionPort> used)
        {
            SortedSet<char> ports = new SortedSet<char>();
            foreach (TransmissionPort p in used)
            {
                foreach (char c in ((int)p).ToString())
                {
                    ports.Add(c);
                }
            }
            CalPort calPort;
            if (ports.Count > 1 && Enum.TryParse("Port" + string.Concat(ports), out calPort))
            {
                return calPort;
            }
            return CalPort.Port12;
        }
    }

    /// <summary>
    /// One two-port cal of a multi-port cal (Cal A, Cal B): the two-port subset (pair, use, load)
    /// with its two-port cal type.
    /// </summary>
    [Serializable]
    internal class TwoPortCalSubSet : TwoPortSubSet, ITwoPortCalSubSet
    {
        private TwoPortCalType calType = TwoPortCalType.FullTwoPort;

        public TwoPortCalSubSet(CalNum calNum, TransmissionPort portSelection, bool used, IICommonRFCalParamAccess c)
            : base(calNum, portSelection, used, c)
        {
        }

        protected TwoPortCalSubSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            foreach (System.Runtime.Serialization.SerializationEntry se in info)
            {
                if (se.Name == "CalType")
                {
                    calType = (TwoPortCalType)se.Value;
                }
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CalType", calType);
        }

        internal void InitializeFromClone(ITwoPortCalSubSet clone)
        {
            key = clone.CalNum;
            port = clone.PortSelection;
            IsUsed = clone.IsUsed;
            loadType = clone.LoadType;
            calType = clone.CalType;
        }

        public TwoPortCalType CalType
        {
            get { return calType; }
            set { calType = value; }
        }
    }

    /// <summary>
    /// The two-port cals of a multi-port cal, Cal A up to the last one given. Cal A is used from
    /// the start on pair 1-2, the others (3-4, ...) only when switched on; the cal port of the
    /// whole cal follows the pairs in use.
    /// </summary>
    [Serializable]
    internal class TwoPortCalSubsetCollection : ITwoPortCalSubSetCollection
    {
        private readonly IDictionary<CalNum, ITwoPortCalSubSet> coll = new Dictionary<CalNum, ITwoPortCalSubSet>();
        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        public TwoPortCalSubsetCollection(CalNum last, IICommonRFCalParamAccess p, ValleNor model)
        {
            List<TransmissionPort> pairs = new List<TransmissionPort>(CalSubSetPorts.PairsUpTo(TransmissionPort.Port34));
            for (CalNum n = CalNum.CalA; n <= last; n++)
            {
                // Cal A on 1-2, Cal B on 3-4, further ones on the remaining pairs.
                TransmissionPort pair = n == CalNum.CalA ? TransmissionPort.Port12 :
                                        n == CalNum.CalB ? TransmissionPort.Port34 : pairs[(int)n % pairs.Count];
                coll.Add(n, new TwoPortCalSubSet(n, pair, n == CalNum.CalA, p));
            }
            parent = p;
        }

        internal IICommonRFCalParamAccess Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                foreach (ITwoPortCalSubSet sub in coll.Values)
                {
                    ((TwoPortCalSubSet)sub).SetParent(parent);
                }
            }
        }

        /// <summary>
        /// Sets the cal port of the whole cal to the ports of the two-port cals in use.
        /// </summary>
        internal void SetOuterPortSelection()
        {
            List<TransmissionPort> used = new List<TransmissionPort>();
            foreach (ITwoPortCalSubSet sub in coll.Values)
            {
                if (sub.IsUsed)
                {
                    used.Add(sub.PortSelection);
                }
            }
            if (parent != null)
            {
                parent.PortSelection = CalSubSetPorts.CalPortOf(used);
            }
        }

        public ITwoPortCalSubSet this[CalNum key]
        {
            get { return coll[key]; }
        }

        public IEnumerator<ITwoPortCalSubSet> GetEnumerator()
        {
            return coll.Values.GetEnumerator();
        }

        public int Count
        {
            get { return coll.Count; }
        }

        public void SetCalBIsUsed(bool val)
        {
            ((TwoPortCalSubSet)coll[CalNum.CalB]).IsUsed = val;
            SetOuterPortSelection();
        }

        public void SetCalAPort(TransmissionPort port)
        {
            ((TwoPortCalSubSet)coll[CalNum.CalA]).PortSelection = port;
            SetOuterPortSelection();
        }
    }

    /// <summary>
    /// The transmission/frequency-response cal of one port pair: direction and whether the pair
    /// is in the cal.
    /// </summary>
    [Serializable]
    internal class TFRCalSubSet : ThruRecipCalSubSet, ITFRCalSubSet
    {
        private TFRCalType calType = TFRCalType.Both;

        public TFRCalSubSet(TransmissionPort key, TFRCalType type, bool used, IICommonRFCalParamAccess c)
            : base(key, used, c)
        {
            calType = type;
        }

        protected TFRCalSubSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            foreach (System.Runtime.Serialization.SerializationEntry se in info)
            {
                if (se.Name == "CalType")
                {
                    calType = (TFRCalType)se.Value;
                }
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CalType", calType);
        }

        internal void InitializeFromClone(ITFRCalSubSet clone)
        {
            base.InitializeFromClone((IThruRecipCalSubSet)clone);
            calType = clone.CalType;
        }

        /// <summary>
        /// The direction also sets the cal type of the whole cal: forward, reverse or both paths.
        /// </summary>
        public TFRCalType CalType
        {
            get { return calType; }
            set
            {
                calType = value;
                if (commonStruct != null)
                {
                    switch (value)
                    {
                        case TFRCalType.Foward:
                            commonStruct.CalType = AC_MiddleTierPublic.MTEnum.CalType.TFRFowardPath;
                            break;
                        case TFRCalType.Reverse:
                            commonStruct.CalType = AC_MiddleTierPublic.MTEnum.CalType.TFRReversePath;
                            break;
                        case TFRCalType.Both:
                            commonStruct.CalType = AC_MiddleTierPublic.MTEnum.CalType.TRFBothPaths;
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The transmission/frequency-response cals of the port pairs from 1-2 up to the last pair
    /// given; 1-2 is in the cal from the start.
    /// </summary>
    [Serializable]
    internal class TFRCalSubSetCollection : ITFRCalSubSetCollection
    {
        private readonly IDictionary<TransmissionPort, ITFRCalSubSet> coll = new Dictionary<TransmissionPort, ITFRCalSubSet>();
        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        public TFRCalSubSetCollection(TransmissionPort last, IICommonRFCalParamAccess p, ValleNor model)
        {
            foreach (TransmissionPort pair in CalSubSetPorts.PairsUpTo(last))
            {
                coll.Add(pair, new TFRCalSubSet(pair, TFRCalType.Both, pair == TransmissionPort.Port12, p));
            }
            parent = p;
        }

        internal IICommonRFCalParamAccess Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                foreach (ITFRCalSubSet sub in coll.Values)
                {
                    ((TFRCalSubSet)sub).SetParent(parent);
                }
            }
        }

        /// <summary>
        /// Sets the cal port of the whole cal to the ports of the pairs in the cal.
        /// </summary>
        internal void SetOuterPortSelection()
        {
            List<TransmissionPort> used = new List<TransmissionPort>();
            foreach (ITFRCalSubSet sub in coll.Values)
            {
                if (sub.IsUsed)
                {
                    used.Add(sub.Key);
                }
            }
            if (parent != null)
            {
                parent.PortSelection = CalSubSetPorts.CalPortOf(used);
            }
        }

        public ITFRCalSubSet this[TransmissionPort key]
        {
            get { return coll[key]; }
        }

        public int Count
        {
            get { return coll.Count; }
        }

        public IDictionary<TransmissionPort, ITFRCalSubSet> Collection
        {
            get { return coll; }
        }

        public void SetPortUsedInCal(TransmissionPort t, bool val)
        {
            ((TFRCalSubSet)coll[t]).IsUsed = val;
            SetOuterPortSelection();
        }

        public void SetPortToBeUsedInCal(TransmissionPort t)
        {
            SetPortUsedInCal(t, true);
        }

        public void SetAllPortToBeUsedInCal()
        {
            foreach (ITFRCalSubSet sub in coll.Values)
            {
                ((TFRCalSubSet)sub).IsUsed = true;
            }
            SetOuterPortSelection();
        }

        public void SetPortToUseAndCalType(TransmissionPort t, TFRCalType c)
        {
            coll[t].CalType = c;
            SetPortUsedInCal(t, true);
        }
    }

    /// <summary>
    /// The load used at one port (Cal A at port 1, Cal B at port 2, ...).
    /// </summary>
    [Serializable]
    internal class LoadTypeSubSet : ILoadTypeSubSet
    {
        private readonly CalNum calNum;
        private LoadType loadType = LoadType.BroadBandFixedLoad;

        public LoadTypeSubSet(CalNum calNum)
        {
            this.calNum = calNum;
        }

        internal void InitializeFromClone(ILoadTypeSubSet clone)
        {
            loadType = clone.LoadType;
        }

        public LoadType LoadType
        {
            get { return loadType; }
            set { loadType = value; }
        }

        public CalNum CalNum
        {
            get { return calNum; }
        }
    }

    /// <summary>
    /// The loads of the ports, one per port from Cal A (port 1) up to the last one given.
    /// </summary>
    [Serializable]
    internal class LoadTypeSubSetCollection : ILoadTypeSubSetCollection
    {
        private readonly List<ILoadTypeSubSet> coll = new List<ILoadTypeSubSet>();
        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        public LoadTypeSubSetCollection(CalNum last, IICommonRFCalParamAccess p)
        {
            for (CalNum n = CalNum.CalA; n <= last; n++)
            {
                coll.Add(new LoadTypeSubSet(n));
            }
            parent = p;
        }

        internal IICommonRFCalParamAccess Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public ILoadTypeSubSet this[CalNum key]
        {
            get { return coll[(int)key]; }
        }

        public ILoadTypeSubSet this[PortNumberEnum key]
        {
            get { return coll[(int)key]; }
        }

        public IEnumerator<ILoadTypeSubSet> GetEnumerator()
        {
            return coll.GetEnumerator();
        }

        public int Count
        {
            get { return coll.Count; }
        }

        public LoadType GetAppropriateLoadTypeGivenPort(PortNumberEnum port)
        {
            return this[port].LoadType;
        }
    }
}
