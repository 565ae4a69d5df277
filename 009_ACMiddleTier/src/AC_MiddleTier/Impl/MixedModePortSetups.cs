/*
 * Keeps a trace's four mixed-mode port setups and turns each setup's port choice into receiver bit
 * masks for the mixed-mode response. MixedModePortSetups owns one setup per topology, and each
 * setup holds its owner; any port change calls PortsChanged, which reaches SetupChanged on the
 * owner. For a non-MFGC owner whose trace response has the changed setup's type, the setup
 * rebuilds the response's masks from its Ports list, and the owner then raises
 * MixedModeTypeChangedEvent in every case. Owner and parent links are not serialized, so a recall
 * goes through the custom ISerializable constructor and InitializeFromClone, which copy the port
 * choices without raising events or rebuilding masks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A mixed-mode port setup as its owner drives it: the owner sets the response type the setup
    /// measures.
    /// </summary>
    internal interface IIMixedModePortSetup : IMixedModePortSetup
    {
        void SetResponseType(MTEnum.MixedModeEnum type);
    }

    /// <summary>
    /// The port assignment of one mixed-mode topology (one differential pair, a pair with one or
    /// two single-ended ports, or two pairs) and the response it measures. The single-ended
    /// S-parameters a mixed-mode response is worked out from are all Sij among the ports the
    /// topology uses, so for each of those ports as driving port the bit mask holds its reference
    /// receiver and the test receivers of all the ports.
    /// </summary>
    [Serializable]
    internal abstract class MixedModePortSetup : IIMixedModePortSetup
    {
        /// <summary>
        /// Not serialized, so a deserialized setup has no owner. Its PortsChanged then does
        /// nothing, and TraceNum falls back to Tr1.
        /// </summary>
        [NonSerialized]
        private MixedModePortSetups owner;
        private MTEnum.MixedModePortPairEnum pair1 = MTEnum.MixedModePortPairEnum.OneTwo;
        /// <summary>
        /// Changed only through SetResponseType, InitializeFromClone and SetToDefaults. The
        /// constructor sets the topology's default.
        /// </summary>
        private MTEnum.MixedModeEnum responseType;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;

        protected MixedModePortSetup(MixedModePortSetups owner, MTEnum.MixedModeEnum defaultResponse)
        {
            this.owner = owner;
            this.responseType = defaultResponse;
        }

        internal MixedModePortSetups Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public abstract MTEnum.MixedModeType Type { get; }

        /// <summary>The ports (0 = port 1) the topology uses.</summary>
        internal abstract List<MTEnum.PortNumberEnum> Ports { get; }

        public abstract string PortLabel { get; }

        public MTEnum.MixedModePortPairEnum Pair1
        {
            get { return pair1; }
            set
            {
                // Assigning the current pair returns early, so no bit masks are rebuilt and no
                // event fires.
                if (pair1 == value)
                    return;
                pair1 = value;
                PortsChanged();
            }
        }

        public MTEnum.MixedModeEnum ResponseType
        {
            get { return responseType; }
        }

        public MTEnum.TraceEnum TraceNum
        {
            // Without an owner or a parent trace this reports Tr1 instead of throwing.
            get { return owner != null && owner.Parent != null ? owner.Parent.TraceNum : MTEnum.TraceEnum.Tr1; }
        }

        public void SetResponseType(MTEnum.MixedModeEnum type)
        {
            // There is no equality check, so the event fires even when the type is unchanged.
            responseType = type;
            if (ResponseTypeChangedEvent != null)
                ResponseTypeChangedEvent(this, new OneParamEventArg<MTEnum.MixedModeEnum>(type));
        }

        /// <summary>Sets the bit mask of the owner trace's mixed-mode response.</summary>
        internal void CalculateBitMask()
        {
            // Only a MixedModeResponse is updated. Any other response type, or a missing owner or
            // parent, leaves it untouched.
            MixedModeResponse response = (owner != null && owner.Parent != null) ? owner.Parent.Response as MixedModeResponse : null;
            if (response == null)
                return;
            // All fields are cleared first so that ports dropped from the topology lose their
            // bits. Each port in use then sets its driving mask on the first sweep. Example: a
            // pair of Port1 and Port2 clears everything and sets masks for those two drivers only.
            response.ClearAllBitField();
            List<MTEnum.PortNumberEnum> ports = Ports;
            foreach (MTEnum.PortNumberEnum driving in ports)
                response.SetBitField(driving, Mask(driving, ports), MTEnum.MeasureSweep.Sweep1);
        }

        /// <summary>Sets the bit masks in a collection of its own (first sweep).</summary>
        internal void CalculateBitMask(ref ResponseTableBitFieldCollection collection)
        {
            // A null or empty collection is left alone.
            if (collection == null || collection.BitList.Count == 0)
                return;
            // Only the first sweep's fields are cleared and filled, so any other sweeps keep their
            // bits.
            ResponseTableBitField[] fields = collection[(int)MTEnum.MeasureSweep.Sweep1];
            for (int i = 0; i < fields.Length; i++)
                fields[i].ClearField();
            List<MTEnum.PortNumberEnum> ports = Ports;
            foreach (MTEnum.PortNumberEnum driving in ports)
            {
                // A port index beyond the field array is skipped instead of indexing past it. The
                // masks are ORed into the fields that were just cleared.
                if ((int)driving < fields.Length)
                    fields[(int)driving].Mask |= Mask(driving, ports);
            }
        }

        /// <summary>Reference receiver of the driving port and the test receivers of all ports.</summary>
        private static ushort Mask(MTEnum.PortNumberEnum driving, List<MTEnum.PortNumberEnum> ports)
        {
            // The A1 flag, shifted by the driving port's index, selects that port's reference
            // receiver. The B1 flag, shifted by each used port's index, adds that port's test
            // receiver. Example: driver index 2 among ports 0, 1 and 2 gives A1<<2 | B1<<0 | B1<<1
            // | B1<<2.
            int mask = (int)MTEnum.ParamDefEnum.A1 << (int)driving;
            foreach (MTEnum.PortNumberEnum p in ports)
                mask |= (int)MTEnum.ParamDefEnum.B1 << (int)p;
            // The cast keeps only the low 16 bits of the combined mask.
            return (ushort)mask;
        }

        protected void PortsChanged()
        {
            // A setup without an owner, such as one just deserialized, changes silently.
            if (owner != null)
                owner.SetupChanged(this);
        }

        protected static void AddPair(List<MTEnum.PortNumberEnum> ports, MTEnum.MixedModePortPairEnum pair)
        {
            // Both start as Port1 and Port2 and are passed by ref to
            // HelperClass.GetIndividualPortPair. Whatever they hold afterwards is what gets added.
            MTEnum.PortNumberEnum first = MTEnum.PortNumberEnum.Port1, second = MTEnum.PortNumberEnum.Port2;
            HelperClass.GetIndividualPortPair(ref first, ref second, pair);
            // AddPort skips ports already listed. Two pairs that share a port therefore list it
            // once, and it gets one driving mask.
            AddPort(ports, first);
            AddPort(ports, second);
        }

        protected static void AddSingle(List<MTEnum.PortNumberEnum> ports, MTEnum.MixedModeSingleEndedPortEnum single)
        {
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.None;
            HelperClass.GetSingletonPortPair(ref port, single);
            // A single-ended port that maps to None is not added, so it contributes no receivers.
            if (port != MTEnum.PortNumberEnum.None)
                AddPort(ports, port);
        }

        private static void AddPort(List<MTEnum.PortNumberEnum> ports, MTEnum.PortNumberEnum port)
        {
            if (!ports.Contains(port))
                ports.Add(port);
        }

        protected static string PairLabel(MTEnum.MixedModePortPairEnum pair)
        {
            MTEnum.PortNumberEnum first = MTEnum.PortNumberEnum.Port1, second = MTEnum.PortNumberEnum.Port2;
            HelperClass.GetIndividualPortPair(ref first, ref second, pair);
            // Port enums count from zero, so adding one gives the printed numbers: Port1 and Port2
            // print as "(1,2)".
            return "(" + ((int)first + 1) + "," + ((int)second + 1) + ")";
        }

        protected static string SingleLabel(MTEnum.MixedModeSingleEndedPortEnum single)
        {
            MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.None;
            HelperClass.GetSingletonPortPair(ref port, single);
            // A single-ended port that maps to None prints as "-".
            return port == MTEnum.PortNumberEnum.None ? "-" : ((int)port + 1).ToString();
        }

        internal virtual void InitializeFromClone(IMixedModePortSetup clone)
        {
            // A null clone leaves the current values as they are.
            if (clone == null)
                return;
            // Fields are written directly, not through the Pair1 setter, so copying raises no
            // PortsChanged and recomputes no masks.
            pair1 = clone.Pair1;
            responseType = clone.ResponseType;
        }

        internal virtual void SetToDefaults(MTEnum.MixedModeEnum defaultResponse)
        {
            // Defaults are also written to the fields, with no event and no bit-mask update.
            pair1 = MTEnum.MixedModePortPairEnum.OneTwo;
            responseType = defaultResponse;
        }
    }

    /// <summary>One differential pair (ports 1 and 2 by default).</summary>
    [Serializable]
    internal class OneDifferentialSetup : MixedModePortSetup, IMixedModeOneDiffPortSetup
    {
        public OneDifferentialSetup(MixedModePortSetups owner)
            : base(owner, MTEnum.MixedModeEnum.SDD)
        {
        }

        public override MTEnum.MixedModeType Type
        {
            get { return MTEnum.MixedModeType.PairOne; }
        }

        internal override List<MTEnum.PortNumberEnum> Ports
        {
            get
            {
                List<MTEnum.PortNumberEnum> ports = new List<MTEnum.PortNumberEnum>();
                AddPair(ports, Pair1);
                return ports;
            }
        }

        public override string PortLabel
        {
            // For a pair that maps to Port1 and Port2 this reads "D(1,2)".
            get { return "D" + PairLabel(Pair1); }
        }

        public void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1)
        {
            Pair1 = pair1;
        }
    }

    /// <summary>One differential pair and one single-ended port (port 3 by default).</summary>
    [Serializable]
    internal class OneDiffOneSingletonSetup : MixedModePortSetup, IMixedModeOneDiffOneSingletonsPortSetup
    {
        private MTEnum.MixedModeSingleEndedPortEnum singleEndedPort1 = MTEnum.MixedModeSingleEndedPortEnum.Port3;

        public OneDiffOneSingletonSetup(MixedModePortSetups owner)
            : base(owner, MTEnum.MixedModeEnum.SDDOneSingleton)
        {
        }

        public override MTEnum.MixedModeType Type
        {
            get { return MTEnum.MixedModeType.OneDiffOneSingleton; }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1
        {
            get { return singleEndedPort1; }
            set
            {
                if (singleEndedPort1 == value)
                    return;
                singleEndedPort1 = value;
                PortsChanged();
            }
        }

        internal override List<MTEnum.PortNumberEnum> Ports
        {
            get
            {
                List<MTEnum.PortNumberEnum> ports = new List<MTEnum.PortNumberEnum>();
                AddPair(ports, Pair1);
                AddSingle(ports, singleEndedPort1);
                return ports;
            }
        }

        public override string PortLabel
        {
            get { return "D" + PairLabel(Pair1) + " S" + SingleLabel(singleEndedPort1); }
        }

        public void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModeSingleEndedPortEnum s1)
        {
            // The single-ended port is stored before the Pair1 setter runs, so any update that
            // setter triggers already sees it. The final PortsChanged rebuilds the masks even when
            // only the single-ended port changed; if the pair changed too, SetupChanged runs
            // twice.
            singleEndedPort1 = s1;
            Pair1 = pair1;
            PortsChanged();
        }

        internal override void InitializeFromClone(IMixedModePortSetup clone)
        {
            base.InitializeFromClone(clone);
            // A clone of another topology fails the cast, so only its pair and response are copied
            // and this setup keeps its own single-ended port.
            IMixedModeOneDiffOneSingletonsPortSetup other = clone as IMixedModeOneDiffOneSingletonsPortSetup;
            if (other != null)
                singleEndedPort1 = other.SingleEndedPort1;
        }

        internal override void SetToDefaults(MTEnum.MixedModeEnum defaultResponse)
        {
            base.SetToDefaults(defaultResponse);
            singleEndedPort1 = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        }
    }

    /// <summary>One differential pair and two single-ended ports (ports 3 and 4 by default).</summary>
    [Serializable]
    internal class OneDiffTwoSingletonsSetup : MixedModePortSetup, IMixedModeOneDiffTwoSingletonsPortSetup
    {
        private MTEnum.MixedModeSingleEndedPortEnum singleEndedPort1 = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        private MTEnum.MixedModeSingleEndedPortEnum singleEndedPort2 = MTEnum.MixedModeSingleEndedPortEnum.Port4;

        public OneDiffTwoSingletonsSetup(MixedModePortSetups owner)
            : base(owner, MTEnum.MixedModeEnum.SDDTwoSingleton)
        {
        }

        public override MTEnum.MixedModeType Type
        {
            get { return MTEnum.MixedModeType.OneDiffTwoSingletons; }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1
        {
            get { return singleEndedPort1; }
            set
            {
                if (singleEndedPort1 == value)
                    return;
                singleEndedPort1 = value;
                PortsChanged();
            }
        }

        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2
        {
            get { return singleEndedPort2; }
            set
            {
                if (singleEndedPort2 == value)
                    return;
                singleEndedPort2 = value;
                PortsChanged();
            }
        }

        internal override List<MTEnum.PortNumberEnum> Ports
        {
            get
            {
                List<MTEnum.PortNumberEnum> ports = new List<MTEnum.PortNumberEnum>();
                AddPair(ports, Pair1);
                AddSingle(ports, singleEndedPort1);
                AddSingle(ports, singleEndedPort2);
                return ports;
            }
        }

        public override string PortLabel
        {
            get { return "D" + PairLabel(Pair1) + " S" + SingleLabel(singleEndedPort1) + " S" + SingleLabel(singleEndedPort2); }
        }

        public void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModeSingleEndedPortEnum s1, MTEnum.MixedModeSingleEndedPortEnum s2)
        {
            // Both single-ended ports are stored silently before Pair1 is set, and the closing
            // PortsChanged covers them. A changed pair triggers one extra update first.
            singleEndedPort1 = s1;
            singleEndedPort2 = s2;
            Pair1 = pair1;
            PortsChanged();
        }

        internal override void InitializeFromClone(IMixedModePortSetup clone)
        {
            base.InitializeFromClone(clone);
            IMixedModeOneDiffTwoSingletonsPortSetup other = clone as IMixedModeOneDiffTwoSingletonsPortSetup;
            if (other != null)
            {
                singleEndedPort1 = other.SingleEndedPort1;
                singleEndedPort2 = other.SingleEndedPort2;
            }
        }

        internal override void SetToDefaults(MTEnum.MixedModeEnum defaultResponse)
        {
            base.SetToDefaults(defaultResponse);
            singleEndedPort1 = MTEnum.MixedModeSingleEndedPortEnum.Port3;
            singleEndedPort2 = MTEnum.MixedModeSingleEndedPortEnum.Port4;
        }
    }

    /// <summary>Two differential pairs (ports 1,2 and 3,4 by default).</summary>
    [Serializable]
    internal class TwoDifferentialSetup : MixedModePortSetup, IMixedModeTwoDiffPairPortSetup
    {
        private MTEnum.MixedModePortPairEnum pair2 = MTEnum.MixedModePortPairEnum.ThreeFour;

        public TwoDifferentialSetup(MixedModePortSetups owner)
            : base(owner, MTEnum.MixedModeEnum.SD1D1)
        {
        }

        public override MTEnum.MixedModeType Type
        {
            get { return MTEnum.MixedModeType.TwoDifferential; }
        }

        public MTEnum.MixedModePortPairEnum Pair2
        {
            get { return pair2; }
            set
            {
                if (pair2 == value)
                    return;
                pair2 = value;
                PortsChanged();
            }
        }

        internal override List<MTEnum.PortNumberEnum> Ports
        {
            get
            {
                List<MTEnum.PortNumberEnum> ports = new List<MTEnum.PortNumberEnum>();
                AddPair(ports, Pair1);
                // Pairs that share a port leave only three ports in the list, because AddPort
                // skips duplicates.
                AddPair(ports, pair2);
                return ports;
            }
        }

        public override string PortLabel
        {
            // Pairs that map to ports 1,2 and 3,4 read "D1(1,2) D2(3,4)".
            get { return "D1" + PairLabel(Pair1) + " D2" + PairLabel(pair2); }
        }

        public void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModePortPairEnum pair2)
        {
            // pair2 is stored before the Pair1 setter runs, so the Ports list built during any
            // update it triggers already includes the new second pair.
            this.pair2 = pair2;
            Pair1 = pair1;
            PortsChanged();
        }

        internal override void InitializeFromClone(IMixedModePortSetup clone)
        {
            base.InitializeFromClone(clone);
            IMixedModeTwoDiffPairPortSetup other = clone as IMixedModeTwoDiffPairPortSetup;
            if (other != null)
                pair2 = other.Pair2;
        }

        internal override void SetToDefaults(MTEnum.MixedModeEnum defaultResponse)
        {
            base.SetToDefaults(defaultResponse);
            pair2 = MTEnum.MixedModePortPairEnum.ThreeFour;
        }
    }

    /// <summary>
    /// The four mixed-mode topologies a trace's mixed-mode response (or its MFGC) can use, each
    /// with its own port assignment and response; a change to a setup's ports recalculates the
    /// response's bit mask.
    /// </summary>
    [Serializable]
    internal class MixedModePortSetups : IMixedModePortSettings, ISerializable
    {
        [NonSerialized]
        private ITrace parent;
        /// <summary>
        /// Fixed at construction. The serialization constructor never sets it, so a deserialized
        /// collection has it false. An MFGC owner never rebuilds response masks in SetupChanged but
        /// still raises the type event.
        /// </summary>
        private readonly bool isMFGC;
        private OneDifferentialSetup oneDifferentialSetup;
        private OneDiffOneSingletonSetup oneDiffOneSingletonSetup;
        private OneDiffTwoSingletonsSetup oneDiffTwoSingletonsSetup;
        private TwoDifferentialSetup twoDifferentialSetup;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.MixedModeType>> MixedModeTypeChangedEvent;

        public MixedModePortSetups(ITrace parent, bool isMFGC)
        {
            this.parent = parent;
            this.isMFGC = isMFGC;
            CreateSetups();
        }

        protected MixedModePortSetups(SerializationInfo info, StreamingContext context)
        {
            // Fresh setups owned by this collection are built first, and each stored setup is then
            // copied into them, so the live setups point to this owner. parent stays null until
            // the Parent setter is used.
            CreateSetups();
            try
            {
                oneDifferentialSetup.InitializeFromClone((IMixedModePortSetup)info.GetValue("OneDifferentialSetup", typeof(OneDifferentialSetup)));
                oneDiffOneSingletonSetup.InitializeFromClone((IMixedModePortSetup)info.GetValue("OneDiffOneSingletonSetup", typeof(OneDiffOneSingletonSetup)));
                oneDiffTwoSingletonsSetup.InitializeFromClone((IMixedModePortSetup)info.GetValue("OneDiffTwoSingletonsSetup", typeof(OneDiffTwoSingletonsSetup)));
                twoDifferentialSetup.InitializeFromClone((IMixedModePortSetup)info.GetValue("TwoDifferentialSetup", typeof(TwoDifferentialSetup)));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of MixedModePortSetups.", e);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The setups are saved under the names the serialization constructor reads back. The
            // owner link inside each one is not serialized.
            info.AddValue("OneDifferentialSetup", oneDifferentialSetup);
            info.AddValue("OneDiffOneSingletonSetup", oneDiffOneSingletonSetup);
            info.AddValue("OneDiffTwoSingletonsSetup", oneDiffTwoSingletonsSetup);
            info.AddValue("TwoDifferentialSetup", twoDifferentialSetup);
        }

        private void CreateSetups()
        {
            // Each setup receives this collection as its owner, which is how its port changes
            // reach SetupChanged.
            oneDifferentialSetup = new OneDifferentialSetup(this);
            oneDiffOneSingletonSetup = new OneDiffOneSingletonSetup(this);
            oneDiffTwoSingletonsSetup = new OneDiffTwoSingletonsSetup(this);
            twoDifferentialSetup = new TwoDifferentialSetup(this);
        }

        internal ITrace Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        internal bool IsMFGC
        {
            get { return isMFGC; }
        }

        public IMixedModeOneDiffOneSingletonsPortSetup OneDiffOneSingletonSetup
        {
            get { return oneDiffOneSingletonSetup; }
        }

        public IMixedModeOneDiffTwoSingletonsPortSetup OneDiffTwoSingletonsSetup
        {
            get { return oneDiffTwoSingletonsSetup; }
        }

        public IMixedModeTwoDiffPairPortSetup TwoDifferentialSetup
        {
            get { return twoDifferentialSetup; }
        }

        public IMixedModeOneDiffPortSetup OneDifferentialSetup
        {
            get { return oneDifferentialSetup; }
        }

        /// <summary>The label of the trace's mixed-mode response.</summary>
        public string ResponseLabel
        {
            get { return parent != null && parent.Response != null ? parent.Response.Label : string.Empty; }
        }

        /// <summary>The port label of the trace's mixed-mode response's active setup.</summary>
        public string PortLabel
        {
            get
            {
                IMixedModeResponse response = parent != null ? parent.Response as IMixedModeResponse : null;
                // When the parent has no mixed-mode response, the one-differential setup's label
                // is returned instead.
                return response != null ? response.PortLabel : oneDifferentialSetup.PortLabel;
            }
        }

        internal void InitializeFromClone(IMixedModePortSettings clone)
        {
            // A null clone resets every setup to its defaults instead of leaving it unchanged.
            if (clone == null)
            {
                SetToDefaults();
                return;
            }
            oneDifferentialSetup.InitializeFromClone(clone.OneDifferentialSetup);
            oneDiffOneSingletonSetup.InitializeFromClone(clone.OneDiffOneSingletonSetup);
            oneDiffTwoSingletonsSetup.InitializeFromClone(clone.OneDiffTwoSingletonsSetup);
            twoDifferentialSetup.InitializeFromClone(clone.TwoDifferentialSetup);
        }

        internal virtual void SetToDefaults()
        {
            oneDifferentialSetup.SetToDefaults(MTEnum.MixedModeEnum.SDD);
            oneDiffOneSingletonSetup.SetToDefaults(MTEnum.MixedModeEnum.SDDOneSingleton);
            oneDiffTwoSingletonsSetup.SetToDefaults(MTEnum.MixedModeEnum.SDDTwoSingleton);
            twoDifferentialSetup.SetToDefaults(MTEnum.MixedModeEnum.SD1D1);
        }

        /// <summary>A setup's ports changed: the response measuring through it needs new bit masks.</summary>
        internal void SetupChanged(MixedModePortSetup setup)
        {
            // Masks are rebuilt only when the response currently uses this setup's type. A change
            // to another topology's ports only raises the event.
            if (!isMFGC)
            {
                IMixedModeResponse response = parent != null ? parent.Response as IMixedModeResponse : null;
                if (response != null && response.Type == setup.Type)
                    setup.CalculateBitMask();
            }
            // Raised for every port change, MFGC or not, and carries the changed setup's type.
            if (MixedModeTypeChangedEvent != null)
                MixedModeTypeChangedEvent(this, new OneParamEventArg<MTEnum.MixedModeType>(setup.Type));
        }
    }
}
