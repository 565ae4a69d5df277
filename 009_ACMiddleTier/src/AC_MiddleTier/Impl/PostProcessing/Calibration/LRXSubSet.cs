/*
 * Holds the settings of an LRX calibration for one channel: two cal sets (Cal A and Cal B), each
 * with line/match devices, reflect standards, bands, break points and per-band reflection types,
 * plus the three-port singleton settings. LRXSubSetCollection builds both cal sets, and each cal
 * set builds its device and reflect collections and resets everything through SetToDefault. Port
 * pairs are handled as two-digit numbers, split with /10 and %10 into the two port digits. Most
 * setters on a cal set ask the shared parent to flag a restart action and then raise their own
 * event. The parent reference and all events are not serialized, so SetParent must be called after
 * deserialization before changes reach the calibrator.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// A device of an LRX cal (line or match standard of a band): its type, line model and match
    /// model. Siblings: MTRLDevice.
    /// </summary>
    [Serializable]
    internal class LRXDevice : ILRXDevice
    {
        /// <summary>
        /// Kept so the DeviceTypeChangedEvent args can tell listeners which device of which cal set
        /// changed.
        /// </summary>
        private readonly LRXDevicesNum deviceNum;
        private readonly CalNum calNum;
        private LRXDeviceType type = LRXDeviceType.Line;
        private readonly LRXLineModel lineModel;
        private readonly LRXMatchModel matchModel;

        /// <summary>
        /// Not serialized, so subscribers are dropped when the object is serialized and must
        /// subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>> DeviceTypeChangedEvent;

        internal LRXDevice(int maxPort, LRXDevicesNum deviceNum, ChannelEnum chanNum, CalNum calNum)
        {
            this.deviceNum = deviceNum;
            this.calNum = calNum;
            // The line model gets the channel, device and cal numbers, while the match model only
            // needs the port count, one load model per port.
            lineModel = new LRXLineModel(chanNum, deviceNum, calNum);
            matchModel = new LRXMatchModel(maxPort);
        }

        /// <summary>
        /// Resets type and models without raising DeviceTypeChangedEvent, because it writes the
        /// field directly.
        /// </summary>
        internal void SetToDefault()
        {
            type = LRXDeviceType.Line;
            lineModel.SetToDefault();
            matchModel.SetToDefault();
        }

        public LRXDeviceType Type
        {
            get { return type; }
            // Raises the event on every assignment, even when the value is unchanged, and does not
            // flag a restart action on the parent. GetBandCalMethods reads this type to choose LRM
            // or LRL for the band with the same index.
            set
            {
                type = value;
                // Copies the delegate to a local first, so a handler removed on another thread
                // between the null check and the call cannot cause a null call.
                EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>> handler = DeviceTypeChangedEvent;
                if (handler != null)
                    handler(this, new ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>(type, deviceNum, calNum));
            }
        }

        public ILRXLineModel LineModel { get { return lineModel; } }
        public ILRXMatchModel MatchModel { get { return matchModel; } }
    }

    /// <summary>The match standards of an LRX device, one load model per port.</summary>
    [Serializable]
    internal class LRXMatchModel : ILRXMatchModel
    {
        private readonly int maxPort;
        private ILoadModelCollection matches;

        internal LRXMatchModel(int maxPort)
        {
            this.maxPort = maxPort;
            // The constructor relies on SetToDefault to build the first load model collection, so
            // matches is never null after construction.
            SetToDefault();
        }

        internal void SetToDefault()
        {
            MatchUseInALRM = LRXMatchType.Match1;
            // Replaces the collection instead of clearing it, so anyone still holding the old
            // Matches object keeps the old values.
            matches = new LoadModelCollection(maxPort);
        }

        public LRXMatchType MatchUseInALRM { get; set; }

        public ILoadModelCollection Matches
        {
            get { return matches; }
            set { matches = value; }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone has its own MatchUseInALRM and maxPort, but it
        /// shares the same Matches collection object with the original.
        /// </summary>
        public void CreateMemberwiseClone(out ILRXMatchModel matchModel)
        {
            matchModel = (ILRXMatchModel)this.MemberwiseClone();
        }
    }

    /// <summary>The devices of an LRX cal set. Siblings: MTRLDeviceCollection.</summary>
    [Serializable]
    internal class LRXDeviceCollection : ILRXDeviceCollection, IILRXDeviceCollection
    {
        private readonly ChannelEnum chanNum;
        private List<ILRXDevice> lrxDevices;
        /// <summary>
        /// Null after deserialization until SetParent is called, and SetCalActions does nothing
        /// while it is null.
        /// </summary>
        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        internal LRXDeviceCollection(int maxPort, int maxDevice, IICommonRFCalParamAccess parent, CalNum calNum)
        {
            this.parent = parent;
            // With no parent the channel falls back to ChannelEnum.A. Because the field is
            // readonly, a later SetParent does not change the channel.
            this.chanNum = parent != null ? parent.ChanNum : ChannelEnum.A;
            lrxDevices = new List<ILRXDevice>(maxDevice);
            // Device i is created with LRXDevicesNum value i, so the indexer's cast from key to
            // list position finds the device whose number matches the key.
            for (int dev = 0; dev < maxDevice; dev++)
                lrxDevices.Add(new LRXDevice(maxPort, (LRXDevicesNum)dev, chanNum, calNum));
        }

        internal void SetParent(IICommonRFCalParamAccess parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Every element must be an LRXDevice: the cast throws if the LrxDevices setter or the
        /// indexer put another ILRXDevice implementation in the list.
        /// </summary>
        internal void SetToDefault()
        {
            foreach (ILRXDevice device in lrxDevices)
                ((LRXDevice)device).SetToDefault();
        }

        public ChannelEnum ChanNum { get { return chanNum; } }

        public List<ILRXDevice> LrxDevices
        {
            get { return lrxDevices; }
            set { lrxDevices = value; }
        }

        /// <summary>The devices share the cal set's actions: the flag goes to the calibrator.</summary>
        public void SetCalActions(CalActionBitField.ActionFlag flag)
        {
            if (parent != null)
                parent.SetActionNeeded((ushort)flag);
        }

        /// <summary>
        /// The key's enum value is used directly as a list index, so a key at or beyond Count
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public ILRXDevice this[LRXDevicesNum key]
        {
            get { return lrxDevices[(int)key]; }
            set { lrxDevices[(int)key] = value; }
        }

        public IEnumerator<ILRXDevice> GetEnumerator()
        {
            return lrxDevices.GetEnumerator();
        }

        public int Count { get { return lrxDevices.Count; } }
    }

    /// <summary>The reflect standards of an LRX cal set: the open-like and the short-like one.</summary>
    [Serializable]
    internal class LRXReflectDeviceCollection : ILRXReflectDeviceCollection
    {
        private readonly CalNum calNum;
        private readonly LRXReflectDevice openLike;
        private readonly LRXReflectDevice shortLike;
        /// <summary>
        /// Cleared to false by SetToDefault. Setting it raises EnforcedPassivityChangedEvent, but
        /// it does not flag a restart action on the parent.
        /// </summary>
        private bool enforcedPassivity;

        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<bool, CalNum>> EnforcedPassivityChangedEvent;

        internal LRXReflectDeviceCollection(CalNum calNum)
        {
            this.calNum = calNum;
            // The two reflect devices are created once and are readonly. SetToDefault resets their
            // contents and never replaces them.
            openLike = new LRXReflectDevice(LRXReflectionType.OpenLike, calNum);
            shortLike = new LRXReflectDevice(LRXReflectionType.ShortLike, calNum);
        }

        internal void SetToDefault()
        {
            openLike.SetToDefault();
            shortLike.SetToDefault();
            enforcedPassivity = false;
        }

        public ILRXReflectDevice OpenLike { get { return openLike; } }
        public ILRXReflectDevice ShortLike { get { return shortLike; } }

        public bool EnforcedPassivity
        {
            get { return enforcedPassivity; }
            set
            {
                // The event carries the new value and the cal number, so one handler can serve
                // both cal sets.
                enforcedPassivity = value;
                EventHandler<TwoParamEventArgs<bool, CalNum>> handler = EnforcedPassivityChangedEvent;
                if (handler != null)
                    handler(this, new TwoParamEventArgs<bool, CalNum>(value, calNum));
            }
        }
    }

    /// <summary>The matches an adaptive LRM (ALRM) cal computed for one band, one per port.</summary>
    [Serializable]
    internal class ALRMCalculatedMatch : IALRMCalculatedMatch
    {
        private readonly BandNum bandNum;
        private readonly ILoadModelCollection matchModels;

        internal ALRMCalculatedMatch(BandNum bandNum, int maxPort)
        {
            this.bandNum = bandNum;
            // One load model per port, sized by the maxPort given at construction. The collection
            // is readonly, so callers fill this object in place.
            matchModels = new LoadModelCollection(maxPort);
        }

        public BandNum BandNum { get { return bandNum; } }
        public ILoadModelCollection MatchModels { get { return matchModels; } }
    }

    /// <summary>The singleton (single-ended) port's reflect and thru of a three-port LRX cal.</summary>
    [Serializable]
    internal class LRXSingletonSetup : ILRXSingletonSetup
    {
        /// <summary>
        /// Created once per setup and never replaced, so references taken through the properties
        /// stay valid.
        /// </summary>
        private readonly IShortModel shortModel = new ShortModel();
        private readonly IOpenModel openModel = new OpenModel();

        public IShortModel ShortModel { get { return shortModel; } }
        public IOpenModel OpenModel { get { return openModel; } }
        public LRXSingletonReflectType ReflectType { get; set; }
        public LRXSingletonThruLocation ThruLocation { get; set; }
        public PortNumberEnum SingleTonPort { get; set; }
    }

    /// <summary>
    /// One LRX cal set (Cal A or Cal B of a test set): the port pair it calibrates, its bands and
    /// their break points, the line/match devices, the reflect standards and the reflection
    /// type each band uses. A band with a match device is an LRM band, else an LRL band.
    /// Siblings: MTRLSubSet.
    /// </summary>
    [Serializable]
    internal class LRXSubSet : ILRXSubSet
    {
        /// <summary>
        /// Fixed device count per cal set. Band n reads device n in GetBandCalMethods, so only
        /// bands with an index below this value can be LRM.
        /// </summary>
        internal const int MaxDevices = 4;

        private readonly CalNum calNum;
        private readonly int maxPorts;
        private TransmissionPort portSelection;
        private bool isUsed;
        /// <summary>
        /// Controls how many BandNum values CreateCalculatedMatches and NumALRMBands walk, starting
        /// from zero.
        /// </summary>
        private short numBands = 1;
        private LRXDeviceCollection lrxDevice;
        private LRXReflectDeviceCollection reflectComponent;
        private LRXRefPlaneLocation refPlaneLocation = LRXRefPlaneLocation.MiddleOfBannd1;
        private readonly Dictionary<LRXBreakPointBand, double> breakPoints = new Dictionary<LRXBreakPointBand, double>();
        private readonly Dictionary<BandNum, LRXReflectionTypeUse> reflectionTypes = new Dictionary<BandNum, LRXReflectionTypeUse>();
        /// <summary>
        /// Not readonly: SetToDefault and both CreateCalculatedMatches overloads swap in a new
        /// dictionary, so a reference taken from CalculatedMatches earlier stops tracking this cal
        /// set.
        /// </summary>
        private IDictionary<BandNum, IALRMCalculatedMatch> calculatedMatches = new Dictionary<BandNum, IALRMCalculatedMatch>();
        private LRXLineRepresentation lineRepresentation = LRXLineRepresentation.Length;
        /// <summary>
        /// Not serialized, so after deserialization Changed cannot flag the restart action until
        /// SetParent sets it again.
        /// </summary>
        [NonSerialized]
        private IICommonRFCalParamAccess parent;

        [field: NonSerialized] public event EventHandler NumBandChangedEvent;
        [field: NonSerialized] public event EventHandler BreakPointFreqChangedEvent;
        [field: NonSerialized] public event EventHandler Bnd1ReflectionTypeToUseChangedEvent;
        [field: NonSerialized] public event EventHandler Bnd2ReflectionTypeToUseChangedEvent;
        [field: NonSerialized] public event EventHandler ReflectPlaneLocationChangedEvent;
        [field: NonSerialized] public event EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>> LineRepresentationChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>> ReflectionTypeToUseChangedEvent;

        internal LRXSubSet(CalNum calNum, TransmissionPort portSelection, bool used, int maxPorts, IICommonRFCalParamAccess parent)
        {
            this.calNum = calNum;
            this.portSelection = portSelection;
            this.isUsed = used;
            this.maxPorts = maxPorts;
            this.parent = parent;
            // The device collection gets the same parent, so its SetCalActions reaches the same
            // calibrator. The constructor then calls SetToDefault, which fills the break point and
            // reflection type dictionaries.
            lrxDevice = new LRXDeviceCollection(maxPorts, MaxDevices, parent, calNum);
            reflectComponent = new LRXReflectDeviceCollection(calNum);
            SetToDefault();
        }

        /// <summary>
        /// Resets band, break point, reflection and device settings, but leaves PortSelection and
        /// IsUsed as they are. It writes fields directly, so no change events are raised and no
        /// restart action is flagged.
        /// </summary>
        internal void SetToDefault()
        {
            numBands = 1;
            refPlaneLocation = LRXRefPlaneLocation.MiddleOfBannd1;
            lineRepresentation = LRXLineRepresentation.Length;
            // All four break points are stored as 0, so a lookup right after a reset returns 0
            // from the dictionary and not from the TryGetValue fallback.
            foreach (LRXBreakPointBand bp in new[] { LRXBreakPointBand.LOWBREAK1, LRXBreakPointBand.LOWBREAK2, LRXBreakPointBand.HIGHBREAK1, LRXBreakPointBand.HIGHBREAK2 })
                breakPoints[bp] = 0;
            reflectionTypes[BandNum.BandNum1] = LRXReflectionTypeUse.ShortLike;
            reflectionTypes[BandNum.BandNum2] = LRXReflectionTypeUse.ShortLike;
            lrxDevice.SetToDefault();
            reflectComponent.SetToDefault();
            // Drops any calculated matches, including ones taken over from the calibrator level.
            calculatedMatches = new Dictionary<BandNum, IALRMCalculatedMatch>();
        }

        /// <summary>
        /// Passes the parent on to the device collection, because it keeps its own non-serialized
        /// copy.
        /// </summary>
        internal void SetParent(IICommonRFCalParamAccess parent)
        {
            this.parent = parent;
            lrxDevice.SetParent(parent);
        }

        /// <summary>
        /// Order matters: the restart action is flagged on the parent before subscribers run, so
        /// handlers already see the flag. A null parent skips the flag, and a null handler skips
        /// the event.
        /// </summary>
        private void Changed(EventHandler handler)
        {
            if (parent != null)
                parent.SetActionNeeded((ushort)CalActionBitField.ActionFlag.RestartAction);
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>A new (empty) calculated match for each band.</summary>
        internal void CreateCalculatedMatches()
        {
            // Keys are BandNum values cast from 0 up to numBands - 1. For example, numBands 2
            // gives two entries, each with an empty load model collection of maxPorts entries.
            calculatedMatches = new Dictionary<BandNum, IALRMCalculatedMatch>();
            for (int band = 0; band < numBands; band++)
                calculatedMatches[(BandNum)band] = new ALRMCalculatedMatch((BandNum)band, maxPorts);
        }

        /// <summary>The calculated matches kept at the calibrator level.</summary>
        internal void CreateCalculatedMatches(IDictionary<BandNum, IALRMCalculatedMatch> matches)
        {
            // The dictionary is copied, so adding or removing keys later does not affect the
            // caller's dictionary, but the match objects inside are shared.
            calculatedMatches = new Dictionary<BandNum, IALRMCalculatedMatch>(matches);
        }

        public CalNum CalNum { get { return calNum; } }

        public TransmissionPort PortSelection
        {
            get { return portSelection; }
            // Internal setter with no event or restart flag. LRXSubSetCollection sets it during
            // validation and three-port setup.
            internal set { portSelection = value; }
        }

        public bool IsUsed
        {
            get { return isUsed; }
            internal set { isUsed = value; }
        }

        public short NumBands
        {
            get { return numBands; }
            // Stores the value without range checks, then flags a restart and raises
            // NumBandChangedEvent. Existing calculated matches are not rebuilt.
            set { numBands = value; Changed(NumBandChangedEvent); }
        }

        public LRXDeviceCollection LRXDevice { get { return lrxDevice; } }
        ILRXDeviceCollection ILRXSubSet.LRXDevice { get { return lrxDevice; } }

        public double BreakPointFrequency
        {
            // The single-value property reads and writes only the LOWBREAK1 entry, so setting it
            // also flags a restart and raises BreakPointFreqChangedEvent.
            get { return GetBreakpointFrequency(LRXBreakPointBand.LOWBREAK1); }
            set { SetBreakpointFrequency(LRXBreakPointBand.LOWBREAK1, value); }
        }

        public ILRXReflectDeviceCollection ReflectComponent { get { return reflectComponent; } }

        public LRXRefPlaneLocation RefPlaneLocation
        {
            get { return refPlaneLocation; }
            set { refPlaneLocation = value; Changed(ReflectPlaneLocationChangedEvent); }
        }

        public LRXReflectionTypeUse Band1ReflectionTypeToUse
        {
            get { return GetReflectionType(BandNum.BandNum1); }
            set { SetReflectionTypetoUse(BandNum.BandNum1, value); }
        }

        public LRXReflectionTypeUse Band2ReflectionTypeToUse
        {
            get { return GetReflectionType(BandNum.BandNum2); }
            set { SetReflectionTypetoUse(BandNum.BandNum2, value); }
        }

        public IDictionary<BandNum, IALRMCalculatedMatch> CalculatedMatches
        {
            // Read-only property, but it returns the live dictionary, so callers can add or remove
            // entries directly.
            get { return calculatedMatches; }
        }

        public CalMethod Band1CalMethod { get { return GetBandCalMethods(BandNum.BandNum1); } }
        public CalMethod Band2CalMethod { get { return GetBandCalMethods(BandNum.BandNum2); } }

        /// <summary>The bands that use a match standard: the adaptive LRM bands.</summary>
        public int NumALRMBands
        {
            get
            {
                // Example: with numBands 2, device 0 set to Match and device 1 set to Line, only
                // band 0 counts, so the result is 1.
                int count = 0;
                for (int band = 0; band < numBands; band++)
                {
                    if (GetBandCalMethods((BandNum)band) == CalMethod.LRM)
                        count++;
                }
                return count;
            }
        }

        public double GetBreakpointFrequency(LRXBreakPointBand breakPoint)
        {
            double freq;
            // A missing entry reads as 0, the same value SetToDefault stores.
            return breakPoints.TryGetValue(breakPoint, out freq) ? freq : 0;
        }

        public void SetBreakpointFrequency(LRXBreakPointBand breakPoint, double frequency)
        {
            // Any key is accepted. A new key is added rather than rejected.
            breakPoints[breakPoint] = frequency;
            Changed(BreakPointFreqChangedEvent);
        }

        /// <summary>A band whose device is a match standard is an LRM band; otherwise LRL.</summary>
        public CalMethod GetBandCalMethods(BandNum band)
        {
            // The band's enum value picks the device with the same index. A band at or beyond the
            // device count skips the lookup and falls back to LRL instead of throwing.
            int device = (int)band;
            if (device < lrxDevice.Count && lrxDevice[(LRXDevicesNum)device].Type == LRXDeviceType.Match)
                return CalMethod.LRM;
            return CalMethod.LRL;
        }

        public LRXLineRepresentation LineRepresentation
        {
            get { return lineRepresentation; }
            // Unlike the other setters on this class, it raises only its own typed event and does
            // not flag a restart action on the parent.
            set
            {
                lineRepresentation = value;
                EventHandler<TwoParamEventArgs<LRXLineRepresentation, CalNum>> handler = LineRepresentationChangedEvent;
                if (handler != null)
                    handler(this, new TwoParamEventArgs<LRXLineRepresentation, CalNum>(value, calNum));
            }
        }

        public string LastLoadedCAlKitName { get; set; }

        public LRXReflectionTypeUse GetReflectionType(BandNum band)
        {
            LRXReflectionTypeUse type;
            // A band missing from the dictionary reads as ShortLike, the same value SetToDefault
            // stores for both bands.
            return reflectionTypes.TryGetValue(band, out type) ? type : LRXReflectionTypeUse.ShortLike;
        }

        public void SetReflectionTypetoUse(BandNum band, LRXReflectionTypeUse reflectionType)
        {
            reflectionTypes[band] = reflectionType;
            // Every band other than BandNum1 raises the band-2 event. Changed flags the restart
            // first, then the band-specific event fires, and then the typed event that carries the
            // band and the cal number.
            Changed(band == BandNum.BandNum1 ? Bnd1ReflectionTypeToUseChangedEvent : Bnd2ReflectionTypeToUseChangedEvent);
            EventHandler<ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>> handler = ReflectionTypeToUseChangedEvent;
            if (handler != null)
                handler(this, new ThreeParamEventArgs<LRXReflectionTypeUse, BandNum, CalNum>(reflectionType, band, calNum));
        }
    }

    /// <summary>
    /// The LRX cal sets of a channel: Cal A, and Cal B for a four-port (or a second three-port)
    /// cal, with the three-port settings. Siblings: MTRLSubSetCollection.
    /// </summary>
    [Serializable]
    internal class LRXSubSetCollection : ILRXSubSetCollection
    {
        /// <summary>
        /// Always holds exactly CalA and CalB, added in the constructor, so the private CalA and
        /// CalB properties can index and cast without a check.
        /// </summary>
        private readonly Dictionary<CalNum, ILRXSubSet> subSets = new Dictionary<CalNum, ILRXSubSet>();
        private readonly LRXSingletonSetup singletonSetup = new LRXSingletonSetup();
        private LRXThreePortCalType threePortCalType = LRXThreePortCalType.TwoLRX;
        private PortNumberEnum threePortSingleEndedPort = PortNumberEnum.Port3;
        private TransmissionPort calBPortForThreePortTwoLRL = TransmissionPort.Port23;

        internal LRXSubSetCollection(int maxPorts, IICommonRFCalParamAccess parent)
        {
            // Cal A starts in use on Port12, and Cal B starts unused on Port34.
            subSets.Add(CalNum.CalA, new LRXSubSet(CalNum.CalA, TransmissionPort.Port12, true, maxPorts, parent));
            subSets.Add(CalNum.CalB, new LRXSubSet(CalNum.CalB, TransmissionPort.Port34, false, maxPorts, parent));
        }

        private LRXSubSet CalA { get { return (LRXSubSet)subSets[CalNum.CalA]; } }
        private LRXSubSet CalB { get { return (LRXSubSet)subSets[CalNum.CalB]; } }

        public ILRXSubSet this[CalNum key]
        {
            get
            {
                ILRXSubSet subSet;
                // Returns null instead of throwing for a cal number that is not present.
                return subSets.TryGetValue(key, out subSet) ? subSet : null;
            }
        }

        public ILRXSingletonSetup SingletonSetup { get { return singletonSetup; } }

        public IEnumerator<ILRXSubSet> GetEnumerator()
        {
            return subSets.Values.GetEnumerator();
        }

        public int Count { get { return subSets.Count; } }

        public void SetCalBIsUsed(bool val) { CalB.IsUsed = val; }
        public void SetCalAPort(TransmissionPort port) { CalA.PortSelection = port; }
        public void SetThreePortCalType(LRXThreePortCalType type) { threePortCalType = type; }
        /// <summary>
        /// Keeps the field and the singleton setup's SingleTonPort in step. This overload does not
        /// check the port against Cal A.
        /// </summary>
        public void SetThreePortSingleEndedPort(PortNumberEnum port) { threePortSingleEndedPort = port; singletonSetup.SingleTonPort = port; }

        /// <summary>Sets the singleton port against the Cal A pair t: all three ports must be unique.</summary>
        public void SetThreePortSingleEndedPort(PortNumberEnum port, TransmissionPort t)
        {
            // The port enum value plus one is compared with the two digits of the pair. For
            // example, a port value of 2 gives digit 3, which clashes with a pair of 13, so the
            // call throws and nothing is stored.
            int single = (int)port + 1;
            if (single == (int)t / 10 || single == (int)t % 10)
            {
                throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.PostProcArgumentException, "Invalid port selection.  All three ports must be unique.", "Not Allowed.");
            }
            SetThreePortSingleEndedPort(port);
        }
        /// <summary>
        /// Also moves Cal B to that pair, so the stored value and Cal B's port stay the same.
        /// </summary>
        public void SetCalBPortForThreePortTwoLRL(TransmissionPort port) { calBPortForThreePortTwoLRL = port; CalB.PortSelection = port; }

        public LRXThreePortCalType ThreePortCalType { get { return threePortCalType; } }
        public PortNumberEnum ThreePortSingleEndedPort { get { return threePortSingleEndedPort; } }
        public TransmissionPort CalBPortForThreePortTwoLRL { get { return calBPortForThreePortTwoLRL; } }

        /// <summary>
        /// The singleton port's thru: to the lower-numbered or the higher-numbered port of Cal A,
        /// as the singleton setup's thru location says.
        /// </summary>
        public TransmissionPort ThreePortSingletonThruPort
        {
            get
            {
                // Example: Cal A pair 13 and a singleton digit of 2. Higher thru location gives
                // other = 3 and the result 23. Any other location gives other = 1 and the result
                // 12. The smaller digit always comes first.
                int pair = (int)CalA.PortSelection;
                int low = pair / 10, high = pair % 10;
                int single = (int)threePortSingleEndedPort + 1;
                int other = singletonSetup.ThruLocation == LRXSingletonThruLocation.BtwnSingletonAndHigherEndedPort ? high : low;
                int a = Math.Min(single, other), b = Math.Max(single, other);
                return (TransmissionPort)(a * 10 + b);
            }
        }

        /// <summary>The cal port of all ports the used cal sets (and a singleton port) cover.</summary>
        public CalPort GetCalPort()
        {
            // A SortedSet removes repeats and keeps the digits ascending, so the joined key has
            // the same form whatever order the cal sets come in.
            SortedSet<int> ports = new SortedSet<int>();
            foreach (ILRXSubSet subSet in subSets.Values)
            {
                if (!subSet.IsUsed)
                    continue;
                int pair = (int)subSet.PortSelection;
                ports.Add(pair / 10);
                ports.Add(pair % 10);
            }
            // The singleton port counts only for these two three-port types. Under other types its
            // digit is left out even if it is set.
            if (threePortCalType == LRXThreePortCalType.SINGLEENDED || threePortCalType == LRXThreePortCalType.OneLRXOneSingleton)
                ports.Add((int)threePortSingleEndedPort + 1);
            string key = string.Join("", ports);
            // Example: Cal A on 13 in use, Cal B unused, singleton digit 2, giving the set {1, 2,
            // 3} and the key "123", so the result is CAL_123t. Any key not listed, such as a plain
            // pair, falls back to converting Cal A's pair.
            switch (key)
            {
                case "123": return CalPort.CAL_123t;
                case "124": return CalPort.CAL_124t;
                case "134": return CalPort.CAL_134t;
                case "234": return CalPort.CAL_234t;
                case "1234": return CalPort.CAL_1234;
                default: return HelperFunctions.ConvertTransmissionPortToCalPort(CalA.PortSelection);
            }
        }

        /// <summary>
        /// Pairs not allowed with the external test set fall back to the PORT13/PORT24 split;
        /// without the test set Cal B is off and Cal A is on PORT12 (as for mTRL).
        /// </summary>
        internal void ValidateCalPort()
        {
            // Reads the global configuration at call time, so the result depends on the test set
            // state when this runs.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                if (CalA.PortSelection == TransmissionPort.PORT12 || CalA.PortSelection == TransmissionPort.PORT34)
                {
                    // Cal A and Cal B are reassigned together, so with the test set on the two cal
                    // sets cover all four ports between them. Other Cal A pairs are left as they
                    // are.
                    CalA.PortSelection = TransmissionPort.PORT13;
                    CalB.PortSelection = TransmissionPort.PORT24;
                }
            }
            else
            {
                // Goes through the internal setters, so no change events are raised and no restart
                // action is flagged.
                CalB.IsUsed = false;
                CalA.PortSelection = TransmissionPort.PORT12;
            }
        }

        public ILRXSubSet GetLRXSubSet(CalNum calNum)
        {
            // Same lookup as the indexer, so an unknown cal number returns null.
            return this[calNum];
        }

        /// <summary>
        /// A plain stored value. Nothing else on this collection reads it.
        /// </summary>
        public LRXmTRLSwapCalPorts SwapPortConfig { get; set; }
    }
}
