/*
 * Holds the Touchstone export settings of one application. The S1P/S2P/S3P port choices are plain
 * fields, and the other settings are properties that raise a change event on every set. The two
 * port-assignment maps are handed out as live dictionaries: callers edit them and then call
 * TriggerS4PPortEvent or TriggerS3PPortEvent, since nothing else announces the change.
 * GetCurrentS4PPortAssignment and GetCurrentS3PPortAssignment turn the maps into comma-separated
 * port text. IsHarmonicSweep locates, by reference, the application that owns this instance and
 * reads its sweep.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The application's SnP (Touchstone) file settings: which ports an S1P/S2P/S3P file holds,
    /// the port assignment of S3P/S4P files, what the saved data includes, the interpolation,
    /// and the passivity/causality enforcement of the written data.
    /// </summary>
    [Serializable]
    internal class SnPSetups : ISnPSetups
    {
        private MTEnum.S1PPortEnum s1pPort = MTEnum.S1PPortEnum.Port1;
        private MTEnum.S2PPortEnum s2pPort = MTEnum.S2PPortEnum.Port12;
        private MTEnum.S3PPortEnum s3pPort = MTEnum.S3PPortEnum.Port123;
        private bool isS2PPortSwapping = false;
        private bool saveGatedData = false;
        private bool saveSmoothingData = false;
        private bool saveTraceMathData = false;
        private MTEnum.SnPInterpolationType interpolationType = MTEnum.SnPInterpolationType.Auto;
        private bool makePassive = false;
        private bool makeCausal = false;
        private bool passivityFirst = false;
        private double passivityTolerance = 0.0;
        /// <summary>
        /// The reference is readonly but the contents can change: it maps file port to instrument
        /// port. All four keys are filled in the constructor, and GetCurrentS4PPortAssignment
        /// indexes all four, so removing one makes it throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> s4pPortsAssignment;
        /// <summary>
        /// This map is keyed by S3P setup, and each value maps file ports 1 to 3 to instrument
        /// ports. All four setups are filled in the constructor, and a setup without an entry makes
        /// GetCurrentS3PPortAssignment throw.
        /// </summary>
        private readonly Dictionary<MTEnum.S3PPortEnum, IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum>> s3pPortsAssignment;

        /// <summary>
        /// The subscribers of every event here are left out of serialization. After deserialization
        /// each event is null until someone subscribes again, which is why every raise checks for
        /// null first.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> IsS2PSwapPortEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> SaveGatedDataChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> SaveSmoothingDataChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> SaveTraceMathDataChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.SnPInterpolationType>> SnPInterpolationTypeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<bool, double>> PassivityParameterChangeEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<bool, double>> CausalityParameterChangeEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<bool, double>> PassivityFirstParameterChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<double>> ToleranceParameterChangeEvent;
        /// <summary>Raised when the S4P port assignment has been rewritten (TriggerS4PPortEvent).</summary>
        [field: NonSerialized]
        public event EventHandler S4PPortAssignmentChangeEvent;
        /// <summary>Raised when an S3P setup's port assignment has been rewritten (TriggerS3PPortEvent).</summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.S3PPortEnum>> S3PPortAssignmentChangeEvent;

        /// <summary>
        /// Both maps are filled here, so every key the getters index exists from the start.
        /// </summary>
        public SnPSetups(ISystemControl sysCtrl)
        {
            // Each file port is the instrument port of the same number until reassigned.
            s4pPortsAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>();
            foreach (MTEnum.PortNumberEnum p in new MTEnum.PortNumberEnum[] { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4 })
                s4pPortsAssignment[p] = p;

            // An S3P setup's three file ports are the three ports its name lists.
            s3pPortsAssignment = new Dictionary<MTEnum.S3PPortEnum, IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum>>();
            s3pPortsAssignment[MTEnum.S3PPortEnum.Port123] = Placement(MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3);
            s3pPortsAssignment[MTEnum.S3PPortEnum.Port124] = Placement(MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port4);
            s3pPortsAssignment[MTEnum.S3PPortEnum.Port134] = Placement(MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4);
            s3pPortsAssignment[MTEnum.S3PPortEnum.Port234] = Placement(MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4);
        }

        /// <summary>
        /// Builds one setup's map by sending file ports 1, 2 and 3 to a, b and c in that order, so
        /// Port134 gives 1→1, 2→3 and 3→4.
        /// </summary>
        private static IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum> Placement(MTEnum.PortNumberEnum a, MTEnum.PortNumberEnum b, MTEnum.PortNumberEnum c)
        {
            Dictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum> d = new Dictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum>();
            d[MTEnum.PortNumberPlacement.Port1] = a;
            d[MTEnum.PortNumberPlacement.Port2] = b;
            d[MTEnum.PortNumberPlacement.Port3] = c;
            return d;
        }

        /// <summary>
        /// These three are set silently, with no change event, unlike the properties below.
        /// </summary>
        public MTEnum.S1PPortEnum S1PPort { get { return s1pPort; } set { s1pPort = value; } }
        public MTEnum.S2PPortEnum S2PPort { get { return s2pPort; } set { s2pPort = value; } }
        public MTEnum.S3PPortEnum S3PPort { get { return s3pPort; } set { s3pPort = value; } }

        /// <summary>
        /// The setter raises its event on every assignment, even when the value is unchanged, so
        /// handlers must allow repeats.
        /// </summary>
        public bool IsS2PPortSwapping
        {
            get { return isS2PPortSwapping; }
            set
            {
                isS2PPortSwapping = value;
                if (IsS2PSwapPortEvent != null)
                    IsS2PSwapPortEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public bool SaveGatedData
        {
            get { return saveGatedData; }
            set
            {
                saveGatedData = value;
                if (SaveGatedDataChangeEvent != null)
                    SaveGatedDataChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public bool SaveSmoothingData
        {
            get { return saveSmoothingData; }
            set
            {
                saveSmoothingData = value;
                if (SaveSmoothingDataChangeEvent != null)
                    SaveSmoothingDataChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public bool SaveTraceMathData
        {
            get { return saveTraceMathData; }
            set
            {
                saveTraceMathData = value;
                if (SaveTraceMathDataChangeEvent != null)
                    SaveTraceMathDataChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public MTEnum.SnPInterpolationType InterpolationType
        {
            get { return interpolationType; }
            set
            {
                interpolationType = value;
                if (SnPInterpolationTypeChangeEvent != null)
                    SnPInterpolationTypeChangeEvent(this, new OneParamEventArg<MTEnum.SnPInterpolationType>(value));
            }
        }

        /// <summary>
        /// The passivity, causality and passivity-first events carry their flag together with the
        /// current passivityTolerance, so a handler gets both in one call. A change of tolerance
        /// alone raises only ToleranceParameterChangeEvent.
        /// </summary>
        public bool MakePassive
        {
            get { return makePassive; }
            set
            {
                makePassive = value;
                if (PassivityParameterChangeEvent != null)
                    PassivityParameterChangeEvent(this, new TwoParamEventArgs<bool, double>(makePassive, passivityTolerance));
            }
        }

        public bool MakeCausal
        {
            get { return makeCausal; }
            set
            {
                makeCausal = value;
                if (CausalityParameterChangeEvent != null)
                    CausalityParameterChangeEvent(this, new TwoParamEventArgs<bool, double>(makeCausal, passivityTolerance));
            }
        }

        public bool PassivityFirst
        {
            get { return passivityFirst; }
            set
            {
                passivityFirst = value;
                if (PassivityFirstParameterChangeEvent != null)
                    PassivityFirstParameterChangeEvent(this, new TwoParamEventArgs<bool, double>(passivityFirst, passivityTolerance));
            }
        }

        /// <summary>
        /// The tolerance of the passivity enforcement (0 to 1).
        /// </summary>
        public double PassivityTolerance
        {
            get { return passivityTolerance; }
            set
            {
                // The check runs before storing, so an out-of-range value keeps the old tolerance
                // and raises no event. The bounds are inclusive, so 1.0 is kept and 1.5 throws.
                if (value < 0.0 || value > 1.0)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.RangeError, "Tolerance must be within 0 and 1.", "Out of range.");
                passivityTolerance = value;
                if (ToleranceParameterChangeEvent != null)
                    ToleranceParameterChangeEvent(this, new OneParamEventArg<double>(value));
            }
        }

        /// <summary>
        /// Whether the sweep of the channel whose application holds these settings is harmonic
        /// (the causality enforcement needs a harmonic grid).
        /// </summary>
        public bool IsHarmonicSweep
        {
            get
            {
                // All channels are searched and matched by reference, so only the application
                // holding this exact instance counts, and if none holds it the result is false.
                foreach (IChannel channel in SystemControl.Instance.ChannelCollection)
                {
                    // A TransmisionReflection that is not an ApplicationBase gives null from the
                    // as-cast and is skipped.
                    ApplicationBase app = channel.TransmisionReflection as ApplicationBase;
                    if (app != null && object.ReferenceEquals(app.SnPSetups, this))
                        return app.ChannelComponents.FrequencySweep.IsHarmonicSweep;
                }
                return false;
            }
        }

        public void MakePassiveFailed(bool warning)
        {
            // This only shows a message to the client and changes no setting, with warning
            // choosing a Warning display over an Error.
            SystemControl.Instance.InformClientOfDisplayMessage("Make passive failed.", warning ? MTEnum.DisplayInfoType.Warning : MTEnum.DisplayInfoType.Error);
        }

        public void MakeCausalFailed(bool warning)
        {
            SystemControl.Instance.InformClientOfDisplayMessage("Make causal failed.", warning ? MTEnum.DisplayInfoType.Warning : MTEnum.DisplayInfoType.Error);
        }

        /// <summary>
        /// Both getters return the stored dictionaries themselves. Edits through them change the
        /// assignment at once but are announced only by the Trigger methods.
        /// </summary>
        public IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get { return s4pPortsAssignment; } }
        public IDictionary<MTEnum.S3PPortEnum, IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum>> S3PPortsAssignment { get { return s3pPortsAssignment; } }

        public void TriggerS4PPortEvent()
        {
            // The event carries no data, so handlers must read the new assignment from
            // S4PPortsAssignment.
            if (S4PPortAssignmentChangeEvent != null)
                S4PPortAssignmentChangeEvent(this, EventArgs.Empty);
        }

        public void TriggerS3PPortEvent(MTEnum.S3PPortEnum s3pSetup)
        {
            if (S3PPortAssignmentChangeEvent != null)
                S3PPortAssignmentChangeEvent(this, new OneParamEventArg<MTEnum.S3PPortEnum>(s3pSetup));
        }

        private static string PortText(MTEnum.PortNumberEnum port)
        {
            // The four ports map to digits, and any other value falls back to its enum name.
            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1: return "1";
                case MTEnum.PortNumberEnum.Port2: return "2";
                case MTEnum.PortNumberEnum.Port3: return "3";
                case MTEnum.PortNumberEnum.Port4: return "4";
                default: return port.ToString();
            }
        }

        /// <summary>
        /// The instrument ports of file ports 1 to 4, comma separated ("1,2,3,4").
        /// </summary>
        public string GetCurrentS4PPortAssignment()
        {
            StringBuilder sb = new StringBuilder();
            foreach (MTEnum.PortNumberEnum p in new MTEnum.PortNumberEnum[] { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4 })
            {
                // A comma goes before every entry but the first. For example, after file ports 1
                // and 2 are pointed at instrument ports 2 and 1, the result is "2,1,3,4".
                if (sb.Length > 0) sb.Append(',');
                sb.Append(PortText(s4pPortsAssignment[p]));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The instrument ports of the setup's file ports 1 to 3, comma separated ("1,2,4").
        /// </summary>
        public string GetCurrentS3PPortAssignment(MTEnum.S3PPortEnum s3pSetup)
        {
            // A setup without an entry throws KeyNotFoundException here, and the default Port234
            // gives "2,3,4".
            IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum> d = s3pPortsAssignment[s3pSetup];
            return PortText(d[MTEnum.PortNumberPlacement.Port1]) + "," + PortText(d[MTEnum.PortNumberPlacement.Port2]) + "," + PortText(d[MTEnum.PortNumberPlacement.Port3]);
        }
    }
}
