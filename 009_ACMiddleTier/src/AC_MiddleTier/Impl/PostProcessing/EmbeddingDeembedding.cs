/*
 * Keeps the network list and the on flag, and turns every list or setting change into a
 * reprocessing request through Reprocess. PerformProcessing rewrites the channel's S11, S12, S21
 * and S22 buffers in place, point by point over the processing index range. Each point is
 * converted S to T, multiplied by each applicable network's T or its inverse, and converted back
 * to S. Lumped circuits and the line are built as ABCD matrices and converted to S against the
 * calibration's reference impedance, while S2P networks come from Touchstone files that are read
 * once, cached by path and interpolated to each sweep frequency. The list can also be saved to and
 * recalled from a name=value text file, and is serialized as an EdeCircuit array together with the
 * on flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Runtime.Serialization;
using System.Text;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Embedding and de-embedding of a channel: a list of two-port networks (S2P files, lumped L, C
    /// and R circuits, transmission lines, flat losses), each at a port. While it is on, the
    /// corrected two-port S-parameters are cascaded with each network in list order (embedding) or
    /// with its inverse (de-embedding): in transfer (T) parameters, Ttotal = Tport1 T Tport2, the
    /// port-2 network seen from the DUT side. The settings without an index act on the last
    /// circuit of the list (the one being set up). Four-port (S4P) networks are held but not
    /// applied to the two-port data.
    /// </summary>
    [Serializable]
    internal class EmbeddingDeembedding : PostProcessingControlBase, IEmbeddingDeembedding, ISerializable
    {
        /// <summary>
        /// Reference impedance (ohms) used when no calibration gives a positive one, and line
        /// impedance used when a circuit's own is zero or below.
        /// </summary>
        private const double DefaultImpedance = 50.0;
        private const double LightSpeed = MTConstants.LightSpeed;

        /// <summary>
        /// Items added through the Add methods, RecallCircuits or InitializeFromClone are
        /// EdeCircuit copies; a list assigned whole through EmbedList is kept as given.
        /// </summary>
        private List<IEdeCircuit> embedList = new List<IEdeCircuit>();
        private bool isOn;
        [NonSerialized]
        private IRFCalCoefficientCollection savedCoefCol;
        /// <summary>
        /// Emptied by DefaultSetup and not part of the serialized state.
        /// </summary>
        private IDictionary<MTEnum.TransmissionPort, IS4PData> fourPortDUTMatrix = new Dictionary<MTEnum.TransmissionPort, IS4PData>();
        [NonSerialized]
        private Dictionary<string, TouchstoneData> touchstoneCache = new Dictionary<string, TouchstoneData>();

        /// <summary>
        /// Raised only by the IsOn setter, after the reprocess request, and only when the value
        /// actually changes.
        /// </summary>
        [field: NonSerialized] public event EventHandler IsOnChangedEvent;

        public EmbeddingDeembedding(IIActionClass action)
            : base(action)
        {
        }

        /// <summary>
        /// Deserialization restores only the list and the on flag. Any failure is logged and not
        /// rethrown. If the list was read but the flag was not, the restored list is kept with the
        /// flag off; if the list fails, the initializer's empty list stays.
        /// </summary>
        protected EmbeddingDeembedding(SerializationInfo info, StreamingContext context)
        {
            try
            {
                embedList = new List<IEdeCircuit>((EdeCircuit[])info.GetValue("EmbedList", typeof(EdeCircuit[])));
                isOn = info.GetBoolean("IsOn");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of EmbeddingDeembedding.", e);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each item is converted with EdeCircuit.From so that the array holds the concrete
            // type the deserialization constructor casts back to.
            EdeCircuit[] list = new EdeCircuit[embedList.Count];
            for (int i = 0; i < list.Length; i++)
                list[i] = EdeCircuit.From(embedList[i]);
            info.AddValue("EmbedList", list);
            info.AddValue("IsOn", isOn);
        }

        #region on / list
        public override bool IsOn
        {
            get { return isOn; }
            set
            {
                // Setting the same value does nothing: no reprocess request and no event.
                if (isOn == value)
                    return;
                isOn = value;
                Reprocess();
                if (IsOnChangedEvent != null)
                    IsOnChangedEvent(this, EventArgs.Empty);
            }
        }

        public List<IEdeCircuit> EmbedList
        {
            get { return embedList; }
            set
            {
                // A null list becomes empty. The given list object itself is stored, not copied,
                // and its items are not renumbered.
                embedList = value ?? new List<IEdeCircuit>();
                Reprocess();
            }
        }

        public int ItemCount
        {
            get { return embedList.Count; }
        }

        public IRFCalCoefficientCollection SavedCoefCol
        {
            get { return savedCoefCol; }
        }

        public IDictionary<MTEnum.TransmissionPort, IS4PData> FourPortDUTMatrix
        {
            get { return fourPortDUTMatrix; }
        }

        /// <summary>
        /// Builds a circuit with only the S2P path, lumped values and line values set; the S4P and
        /// odd/even values keep their defaults. The circuit is then appended through the
        /// IEdeCircuit overload.
        /// </summary>
        public void AddEdeCircuit(string filespec, bool isSwapPrt, MTEnum.EmbedType embtype, MTEnum.CircuitType ckttype,
            MTEnum.CalPort cport, Double c1, Double i1, double r, Double loss, Double len, Double frequency,
            Double impedance, Double dielectric)
        {
            EdeCircuit c = new EdeCircuit();
            c.S2PFileSpec = filespec ?? string.Empty;
            c.IsSwapPort = isSwapPrt;
            c.EmbedType = embtype;
            c.CircuitType = ckttype;
            c.CalPort = cport;
            c.Cap1 = c1;
            c.Ind1 = i1;
            c.Resistance = r;
            c.LineLoss = loss;
            c.Length = len;
            c.RefFrequency = frequency;
            c.LineImpedance = impedance;
            c.RelDielectric = dielectric;
            AddEdeCircuit(c);
        }

        public void AddEdeCircuit(IEdeCircuit ec)
        {
            // The stored item is a copy, so later changes to ec do not reach the list. Its
            // CircuitId becomes its index, e.g. 2 when two circuits are already present.
            EdeCircuit c = EdeCircuit.From(ec);
            c.CircuitId = embedList.Count;
            embedList.Add(c);
            Reprocess();
        }

        public void ClearList()
        {
            embedList.Clear();
            Reprocess();
        }

        public void AddListItem()
        {
            AddEdeCircuit(new EdeCircuit());
        }

        public void DeleteItem(int index)
        {
            // An out-of-range index is ignored rather than thrown.
            if (index < 0 || index >= embedList.Count)
                return;
            embedList.RemoveAt(index);
            // Renumbers so that CircuitId stays equal to the list index: deleting index 1 from ids
            // 0, 1, 2 leaves 0, 1.
            for (int i = 0; i < embedList.Count; i++)
                embedList[i].CircuitId = i;
            Reprocess();
        }

        public IEdeCircuit GetBlankCircuit()
        {
            return new EdeCircuit();
        }

        /// <summary>The calibration the networks are applied on is the one now in force.</summary>
        public void SaveNewCal()
        {
            // Keeps the previous coefficients when there is no calibrator.
            if (ChannelComponents != null && ChannelComponents.TrCalibrator != null)
                savedCoefCol = ChannelComponents.TrCalibrator.CoefficientsCollection;
            Reprocess();
        }

        public void ClearListAndDefaultSetup()
        {
            DefaultSetup();
        }

        /// <summary>Preset: no networks, off.</summary>
        internal void DefaultSetup()
        {
            embedList.Clear();
            // Dropping the cache makes the next processing reread every S2P file.
            touchstoneCache.Clear();
            fourPortDUTMatrix.Clear();
            // This goes through the setter, which requests reprocessing and raises the event only
            // if the flag was on. Clearing the list while already off sends no request.
            IsOn = false;
        }

        internal void InitializeFromClone(IEmbeddingDeembedding clone)
        {
            if (clone == null)
            {
                DefaultSetup();
                return;
            }
            // Items are copied, so the clone and this instance share no circuits.
            embedList = new List<IEdeCircuit>();
            if (clone.EmbedList != null)
                foreach (IEdeCircuit c in clone.EmbedList)
                    embedList.Add(EdeCircuit.From(c));
            // The IsOn setter may already request a reprocess. The explicit Reprocess after it
            // covers the case where the flag did not change but the list did.
            IsOn = clone.IsOn;
            Reprocess();
        }
        #endregion

        #region save / recall
        /// <summary>The list as text: one "name=value" line per setting, a blank line after each circuit.</summary>
        public void SaveCircuits(string path)
        {
            StringBuilder text = new StringBuilder();
            // Circuit ids, the S4P ignored-term flags and the S4P port map are not written, so
            // RecallCircuits gives those their defaults. Enums are written by name and bools as
            // True or False, which SetField parses back.
            foreach (IEdeCircuit c in embedList)
            {
                Line(text, "S2PFileSpec", c.S2PFileSpec);
                Line(text, "S4PFileSpec", c.S4PFileSpec);
                Line(text, "IsSwapPort", c.IsSwapPort);
                Line(text, "EmbedType", c.EmbedType);
                Line(text, "CircuitType", c.CircuitType);
                Line(text, "CalPort", c.CalPort);
                Line(text, "Cap1", c.Cap1);
                Line(text, "Ind1", c.Ind1);
                Line(text, "Resistance", c.Resistance);
                Line(text, "LineLoss", c.LineLoss);
                Line(text, "Length", c.Length);
                Line(text, "RefFrequency", c.RefFrequency);
                Line(text, "LineImpedance", c.LineImpedance);
                Line(text, "RelDielectric", c.RelDielectric);
                Line(text, "RelDieletricEven", c.RelDieletricEven);
                Line(text, "RelDieletricOdd", c.RelDieletricOdd);
                Line(text, "ImpedanceOdd", c.ImpedanceOdd);
                Line(text, "ImpedanceEven", c.ImpedanceEven);
                Line(text, "LossEven", c.LossEven);
                Line(text, "LossOdd", c.LossOdd);
                Line(text, "S4PTransmissionTermSetTo", c.S4PTransmissionTermSetTo);
                // RecallCircuits uses this blank line to end a circuit.
                text.AppendLine();
            }
            // An empty list writes an empty file, which recalls as an empty list.
            File.WriteAllText(path, text.ToString());
        }

        public void RecallCircuits(string path)
        {
            List<IEdeCircuit> list = new List<IEdeCircuit>();
            EdeCircuit c = null;
            // A circuit starts with its first name=value line and ends at a blank line or at the
            // end of the file, so several blank lines in a row add nothing.
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    if (c != null)
                        list.Add(c);
                    c = null;
                    continue;
                }
                // Splits at the first '=' only, so a value such as a file path may itself contain
                // '='. Lines without '=' are skipped.
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                if (c == null)
                    c = new EdeCircuit();
                // Unknown names are ignored. A value that fails to parse throws before embedList
                // is replaced, so the current list stays as it was.
                SetField(c, line.Substring(0, eq), line.Substring(eq + 1));
            }
            if (c != null)
                list.Add(c);
            for (int i = 0; i < list.Count; i++)
                list[i].CircuitId = i;
            // The whole list is replaced at once, after numbering from 0.
            embedList = list;
            Reprocess();
        }

        private static void Line(StringBuilder text, string name, object value)
        {
            // Invariant culture keeps '.' as the decimal point whatever the machine's locale,
            // matching the parsing in SetField.
            text.Append(name).Append('=').AppendLine(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Uses the same names and culture that Line writes. On bad text, bool.Parse and the
        /// numeric Parse calls throw FormatException, and Enum.Parse throws ArgumentException for
        /// an unknown name.
        /// </summary>
        private static void SetField(EdeCircuit c, string name, string value)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (name)
            {
                case "S2PFileSpec": c.S2PFileSpec = value; break;
                case "S4PFileSpec": c.S4PFileSpec = value; break;
                case "IsSwapPort": c.IsSwapPort = bool.Parse(value); break;
                case "EmbedType": c.EmbedType = (MTEnum.EmbedType)Enum.Parse(typeof(MTEnum.EmbedType), value); break;
                case "CircuitType": c.CircuitType = (MTEnum.CircuitType)Enum.Parse(typeof(MTEnum.CircuitType), value); break;
                case "CalPort": c.CalPort = (MTEnum.CalPort)Enum.Parse(typeof(MTEnum.CalPort), value); break;
                case "Cap1": c.Cap1 = double.Parse(value, inv); break;
                case "Ind1": c.Ind1 = double.Parse(value, inv); break;
                case "Resistance": c.Resistance = double.Parse(value, inv); break;
                case "LineLoss": c.LineLoss = double.Parse(value, inv); break;
                case "Length": c.Length = double.Parse(value, inv); break;
                case "RefFrequency": c.RefFrequency = double.Parse(value, inv); break;
                case "LineImpedance": c.LineImpedance = double.Parse(value, inv); break;
                case "RelDielectric": c.RelDielectric = double.Parse(value, inv); break;
                case "RelDieletricEven": c.RelDieletricEven = double.Parse(value, inv); break;
                case "RelDieletricOdd": c.RelDieletricOdd = double.Parse(value, inv); break;
                case "ImpedanceOdd": c.ImpedanceOdd = double.Parse(value, inv); break;
                case "ImpedanceEven": c.ImpedanceEven = double.Parse(value, inv); break;
                case "LossEven": c.LossEven = double.Parse(value, inv); break;
                case "LossOdd": c.LossOdd = double.Parse(value, inv); break;
                case "S4PTransmissionTermSetTo": c.S4PTransmissionTermSetTo = ushort.Parse(value, inv); break;
            }
        }
        #endregion

        #region per-item settings
        private IEdeCircuit Item(int i)
        {
            // Indexed settings throw for a bad index, unlike DeleteItem, which ignores one.
            if (i < 0 || i >= embedList.Count)
                throw new ArgumentOutOfRangeException("i");
            return embedList[i];
        }

        /// <summary>The circuit the settings without an index act on: the last one, made if there is none.</summary>
        private int Current
        {
            get
            {
                // On an empty list, reading an unindexed setting adds a blank circuit as a side
                // effect, with no reprocess request.
                if (embedList.Count == 0)
                    embedList.Add(new EdeCircuit());
                return embedList.Count - 1;
            }
        }

        private void Changed()
        {
            Reprocess();
        }

        public string S2PFilespec { get { return GetS2PFilespec(Current); } set { SetS2PFilespec(Current, value); } }
        /// <summary>
        /// Drops any cached data for the newly set path, so that file is read again at the next
        /// processing.
        /// </summary>
        public void SetS2PFilespec(int i, string value) { Item(i).S2PFileSpec = value; touchstoneCache.Remove(value ?? string.Empty); Changed(); }
        public string GetS2PFilespec(int i) { return Item(i).S2PFileSpec; }

        public bool IsSwapPort { get { return GetIsSwapPort(Current); } set { SetIsSwapPort(Current, value); } }
        public void SetIsSwapPort(int i, bool value) { Item(i).IsSwapPort = value; Changed(); }
        public bool GetIsSwapPort(int i) { return Item(i).IsSwapPort; }

        public MTEnum.EmbedType embedType { get { return GetembedType(Current); } set { SetembedType(Current, value); } }
        public void SetembedType(int i, MTEnum.EmbedType value) { Item(i).EmbedType = value; Changed(); }
        public MTEnum.EmbedType GetembedType(int i) { return Item(i).EmbedType; }

        public MTEnum.CircuitType circuitType { get { return GetcircuitType(Current); } set { SetcircuitType(Current, value); } }
        public void SetcircuitType(int i, MTEnum.CircuitType value) { Item(i).CircuitType = value; Changed(); }
        public MTEnum.CircuitType GetcircuitType(int i) { return Item(i).CircuitType; }

        public MTEnum.CalPort calPort { get { return GetcalPort(Current); } set { SetcalPort(Current, value); } }
        public void SetcalPort(int i, MTEnum.CalPort value) { Item(i).CalPort = value; Changed(); }
        public MTEnum.CalPort GetcalPort(int i) { return Item(i).CalPort; }

        public Double Capacitance { get { return GetCapacitance(Current); } set { SetCapacitance(Current, value); } }
        public void SetCapacitance(int i, Double value) { Item(i).Cap1 = value; Changed(); }
        public Double GetCapacitance(int i) { return Item(i).Cap1; }

        public Double Inductance { get { return GetInductance(Current); } set { SetInductance(Current, value); } }
        public void SetInductance(int i, Double value) { Item(i).Ind1 = value; Changed(); }
        public Double GetInductance(int i) { return Item(i).Ind1; }

        public Double Resistance { get { return GetResistance(Current); } set { SetResistance(Current, value); } }
        public void SetResistance(int i, Double value) { Item(i).Resistance = value; Changed(); }
        public Double GetResistance(int i) { return Item(i).Resistance; }

        public Double lineLoss { get { return GetlineLoss(Current); } set { SetlineLoss(Current, value); } }
        public void SetlineLoss(int i, Double value) { Item(i).LineLoss = value; Changed(); }
        public Double GetlineLoss(int i) { return Item(i).LineLoss; }

        public Double lineLength { get { return GetlineLength(Current); } set { SetlineLength(Current, value); } }
        public void SetlineLength(int i, Double value) { Item(i).Length = value; Changed(); }
        public Double GetlineLength(int i) { return Item(i).Length; }

        public Double refFrequency { get { return GetrefFrequency(Current); } set { SetrefFrequency(Current, value); } }
        public void SetrefFrequency(int i, Double value) { Item(i).RefFrequency = value; Changed(); }
        public Double GetrefFrequency(int i) { return Item(i).RefFrequency; }

        public Double lineImpedance { get { return GetlineImpedance(Current); } set { SetlineImpedance(Current, value); } }
        public void SetlineImpedance(int i, Double value) { Item(i).LineImpedance = value; Changed(); }
        public Double GetlineImpedance(int i) { return Item(i).LineImpedance; }

        public Double Dielectric { get { return GetDielectric(Current); } set { SetDielectric(Current, value); } }
        public void SetDielectric(int i, Double value) { Item(i).RelDielectric = value; Changed(); }
        public Double GetDielectric(int i) { return Item(i).RelDielectric; }

        public Double DielectricOdd { get { return GetDielectric(Current, MTEnum.OddEvenType.Odd); } set { SetDielectric(Current, value, MTEnum.OddEvenType.Odd); } }
        public Double DielectricEven { get { return GetDielectric(Current, MTEnum.OddEvenType.Even); } set { SetDielectric(Current, value, MTEnum.OddEvenType.Even); } }
        /// <summary>
        /// Odd and Even select the odd-mode or even-mode value. Any other type falls back to the
        /// single-line value, which is the field Dielectric uses.
        /// </summary>
        public void SetDielectric(int i, Double value, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) Item(i).RelDieletricOdd = value;
            else if (type == MTEnum.OddEvenType.Even) Item(i).RelDieletricEven = value;
            else Item(i).RelDielectric = value;
            Changed();
        }
        public Double GetDielectric(int i, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) return Item(i).RelDieletricOdd;
            if (type == MTEnum.OddEvenType.Even) return Item(i).RelDieletricEven;
            return Item(i).RelDielectric;
        }

        public Double LineLossOdd { get { return GetlineLoss(Current, MTEnum.OddEvenType.Odd); } set { SetlineLoss(Current, value, MTEnum.OddEvenType.Odd); } }
        public Double LineLossEven { get { return GetlineLoss(Current, MTEnum.OddEvenType.Even); } set { SetlineLoss(Current, value, MTEnum.OddEvenType.Even); } }
        /// <summary>
        /// Same selection as SetDielectric: any type other than Odd or Even sets LineLoss.
        /// </summary>
        public void SetlineLoss(int i, Double value, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) Item(i).LossOdd = value;
            else if (type == MTEnum.OddEvenType.Even) Item(i).LossEven = value;
            else Item(i).LineLoss = value;
            Changed();
        }
        public Double GetlineLoss(int i, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) return Item(i).LossOdd;
            if (type == MTEnum.OddEvenType.Even) return Item(i).LossEven;
            return Item(i).LineLoss;
        }

        public Double ImpedanceOdd { get { return GetImpedance(Current, MTEnum.OddEvenType.Odd); } set { SetImpedance(Current, value, MTEnum.OddEvenType.Odd); } }
        public Double ImpedanceEven { get { return GetImpedance(Current, MTEnum.OddEvenType.Even); } set { SetImpedance(Current, value, MTEnum.OddEvenType.Even); } }
        /// <summary>
        /// Same selection again: any type other than Odd or Even sets LineImpedance, the value the
        /// line model uses.
        /// </summary>
        public void SetImpedance(int i, Double value, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) Item(i).ImpedanceOdd = value;
            else if (type == MTEnum.OddEvenType.Even) Item(i).ImpedanceEven = value;
            else Item(i).LineImpedance = value;
            Changed();
        }
        public Double GetImpedance(int i, MTEnum.OddEvenType type)
        {
            if (type == MTEnum.OddEvenType.Odd) return Item(i).ImpedanceOdd;
            if (type == MTEnum.OddEvenType.Even) return Item(i).ImpedanceEven;
            return Item(i).LineImpedance;
        }

        public string S4PFilespec { get { return GetS4PFilespec(Current); } set { SetS4PFilespec(Current, value); } }
        public void SetS4PFilespec(int i, string value) { Item(i).S4PFileSpec = value; Changed(); }
        public string GetS4PFilespec(int i) { return Item(i).S4PFileSpec; }

        public IDictionary<MTEnum.SparamSXPEnum, bool> IsS4PTermsIgnore
        {
            get { return embedList[Current].IsS4PTermsIgnore; }
            // Only EdeCircuit items take the new dictionary, where null becomes empty. For other
            // implementations the assignment has no effect, yet a reprocess is still requested.
            set { EdeCircuit c = embedList[Current] as EdeCircuit; if (c != null) c.IsS4PTermsIgnore = value; Changed(); }
        }
        public void SetIsS4PTermsIgnore(int index, MTEnum.SparamSXPEnum key, bool val) { Item(index).IsS4PTermsIgnore[key] = val; Changed(); }
        public bool GetIsS4PTermsIgnore(int index, MTEnum.SparamSXPEnum key)
        {
            bool val;
            // A missing key reads as false.
            return Item(index).IsS4PTermsIgnore.TryGetValue(key, out val) && val;
        }

        public IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment
        {
            get { return embedList[Current].S4PPortsAssignment; }
            set { embedList[Current].S4PPortsAssignment = value; Changed(); }
        }
        public void SetS4PPortAssignmentX(int i, MTEnum.PortNumberEnum key, MTEnum.PortNumberEnum val) { Item(i).S4PPortsAssignment[key] = val; Changed(); }
        public MTEnum.PortNumberEnum GetS4PPortAssignmentX(int i, MTEnum.PortNumberEnum key)
        {
            MTEnum.PortNumberEnum val;
            // An unmapped port reads as itself, matching the identity map that a new circuit
            // starts with.
            return Item(i).S4PPortsAssignment.TryGetValue(key, out val) ? val : key;
        }

        public UInt16 S4PTransmissionTermSetTo
        {
            get { return embedList[Current].S4PTransmissionTermSetTo; }
            set { embedList[Current].S4PTransmissionTermSetTo = value; Changed(); }
        }
        #endregion

        #region processing
        public override void PerformProcessing()
        {
            // Nothing happens while off, with an empty list, or without channel S-parameter data.
            if (!isOn || embedList.Count == 0 || ChannelComponents == null || ChannelComponents.SparamData == null)
                return;
            List<double> freqs = FrequencyList();
            double z0 = DefaultImpedance;
            // Uses the reference impedance of the calibration in force when it is positive, else
            // 50 ohms. All lumped and line networks are converted to S against it.
            if (ChannelComponents.TrCalibrator != null && ChannelComponents.TrCalibrator.ExistingCal != null
                && ChannelComponents.TrCalibrator.ExistingCal.RefImpedance > 0)
                z0 = ChannelComponents.TrCalibrator.ExistingCal.RefImpedance;

            List<FloatComplex> s11 = ChannelComponents.SparamData[MTEnum.SparamTableEnum.S11P].DataBuffer;
            List<FloatComplex> s12 = ChannelComponents.SparamData[MTEnum.SparamTableEnum.S12P].DataBuffer;
            List<FloatComplex> s21 = ChannelComponents.SparamData[MTEnum.SparamTableEnum.S21P].DataBuffer;
            List<FloatComplex> s22 = ChannelComponents.SparamData[MTEnum.SparamTableEnum.S22P].DataBuffer;
            // Processes points from StartProcessIndex (at least 0) to StopProcessIndex, clipped to
            // the shortest of the four buffers and the frequency list. For example,
            // StopProcessIndex 200 with 101-point buffers gives last = 100.
            int last = Math.Min(StopProcessIndex, Math.Min(Math.Min(s11.Count, s12.Count), Math.Min(Math.Min(s21.Count, s22.Count), freqs.Count)) - 1);
            for (int k = Math.Max(0, StartProcessIndex); k <= last; k++)
            {
                Complex[,] s = { { ToComplex(s11[k]), ToComplex(s12[k]) }, { ToComplex(s21[k]), ToComplex(s22[k]) } };
                // T form is used so that cascading networks is a plain matrix product.
                Complex[,] t = SToT(s);
                foreach (IEdeCircuit c in embedList)
                {
                    Complex[,] n;
                    // Networks that NetworkS cannot model at this point are skipped and leave t
                    // unchanged: S4P, no circuit type, or a missing or empty Touchstone file.
                    if (!NetworkS(c, freqs[k], z0, out n))
                        continue;
                    bool atPort2 = c.CalPort == MTEnum.CalPort.Port2;
                    // the network's port 1 faces the analyzer; at port 2 it is seen from the DUT side
                    if (c.IsSwapPort ^ atPort2)
                        n = Reverse(n);
                    Complex[,] tn = SToT(n);
                    // De-embedding multiplies by the inverse T, which removes exactly what
                    // embedding the same network would add.
                    if (IsDeembed(c.EmbedType))
                        tn = Inverse(tn);
                    // Port-1 networks multiply on the left and port-2 networks on the right, so
                    // each later list item sits outside the earlier ones on its side. With A then
                    // B at port 1, t becomes TB TA TDUT.
                    t = atPort2 ? Multiply(t, tn) : Multiply(tn, t);
                }
                s = TToS(t);
                // Results replace the corrected data in the same buffers, narrowed to single
                // precision.
                s11[k] = ToFloatComplex(s[0, 0]);
                s12[k] = ToFloatComplex(s[0, 1]);
                s21[k] = ToFloatComplex(s[1, 0]);
                s22[k] = ToFloatComplex(s[1, 1]);
            }
        }

        private static bool IsDeembed(MTEnum.EmbedType type)
        {
            // Decides by the enum value's name: any EmbedType whose name contains "deembed", in
            // any letter case, de-embeds, and every other value embeds.
            return type.ToString().IndexOf("deembed", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The network's S-parameters at f against z0; false for a network not applied here.</summary>
        private bool NetworkS(IEdeCircuit c, double f, double z0, out Complex[,] s)
        {
            s = null;
            // The lumped reactances are zl = j w L and yc = j w C at this frequency; at f = 0 both
            // are zero.
            double w = 2.0 * Math.PI * f;
            Complex zl = new Complex(0, w * c.Ind1);
            Complex yc = new Complex(0, w * c.Cap1);
            Complex[,] abcd;
            switch (c.CircuitType)
            {
                case MTEnum.CircuitType.LC_LS_CP:
                case MTEnum.CircuitType.LC4_LS_CP:
                    // ABCD matrices cascade by product in signal order. Each two-element case
                    // joins a series and a shunt element in the order multiplied: here series L
                    // then shunt C; next series C then shunt L; then shunt C before series L, and
                    // shunt L before series C.
                    abcd = Multiply(Series(zl), Shunt(yc));
                    break;
                case MTEnum.CircuitType.LC_CS_LP:
                case MTEnum.CircuitType.LC4_CS_LP:
                    // Inv turns yc into the series capacitor's impedance 1/(j w C) and zl into the
                    // shunt inductor's admittance 1/(j w L).
                    abcd = Multiply(Series(Inv(yc)), Shunt(Inv(zl)));
                    break;
                case MTEnum.CircuitType.LC_CP_LS:
                    abcd = Multiply(Shunt(yc), Series(zl));
                    break;
                case MTEnum.CircuitType.LC_LP_CS:
                    abcd = Multiply(Shunt(Inv(zl)), Series(Inv(yc)));
                    break;
                case MTEnum.CircuitType.LSCircuit:
                    abcd = Series(zl);
                    break;
                case MTEnum.CircuitType.LPCircuit:
                    abcd = Shunt(Inv(zl));
                    break;
                case MTEnum.CircuitType.CSCircuit:
                    abcd = Series(Inv(yc));
                    break;
                case MTEnum.CircuitType.CPCircuit:
                case MTEnum.CircuitType.CP_Circuit2P:
                    abcd = Shunt(yc);
                    break;
                case MTEnum.CircuitType.R_RS:
                    abcd = Series(new Complex(c.Resistance, 0));
                    break;
                case MTEnum.CircuitType.R_RP:
                    // A zero shunt resistance becomes an admittance of 1e12 S, a near short,
                    // instead of a division by zero.
                    abcd = Shunt(c.Resistance == 0 ? new Complex(1e12, 0) : new Complex(1.0 / c.Resistance, 0));
                    break;
                case MTEnum.CircuitType.TLINE:
                    abcd = Line(c, f);
                    break;
                case MTEnum.CircuitType.FLATLOSS:
                    {
                        // Applied as a matched, reciprocal thru whose magnitude falls by
                        // |LineLoss| dB whatever the sign. For example, 6 dB gives 10^(-0.3),
                        // about 0.501.
                        Complex t = Math.Pow(10.0, -Math.Abs(c.LineLoss) / 20.0);
                        s = new Complex[,] { { Complex.Zero, t }, { t, Complex.Zero } };
                        return true;
                    }
                case MTEnum.CircuitType.S2PFILE:
                    // S2P networks return their interpolated S directly from the file data, with
                    // no conversion against z0.
                    return TouchstoneS(c.S2PFileSpec, f, out s);
                default:
                    return false;
            }
            // Lumped and line ABCD matrices become S against z0.
            s = AbcdToS(abcd, z0);
            return true;
        }

        /// <summary>
        /// Lossy line: loss (dB) at the reference frequency growing with the square root of
        /// frequency, phase constant 2 pi f sqrt(er) / c over the length (m).
        /// </summary>
        private static Complex[,] Line(IEdeCircuit c, double f)
        {
            // A dielectric constant of zero or below is taken as 1.
            double er = c.RelDielectric > 0 ? c.RelDielectric : 1.0;
            double beta = 2.0 * Math.PI * f * Math.Sqrt(er) / LightSpeed;
            double lossDb = c.LineLoss;
            if (c.RefFrequency > 0 && f > 0)
                lossDb *= Math.Sqrt(f / c.RefFrequency);
            // Converts dB to nepers by dividing by 20 log10(e), about 8.686. For example, 2 dB
            // given at 1 GHz and read at 4 GHz scales to 4 dB, about 0.46 Np.
            double alphaL = Math.Abs(lossDb) / (20.0 * Math.Log10(Math.E));
            Complex gl = new Complex(alphaL, beta * c.Length);
            // A line impedance of zero or below falls back to 50 ohms, which also avoids the
            // division by zc below.
            double zc = c.LineImpedance > 0 ? c.LineImpedance : DefaultImpedance;
            return new Complex[,] { { Complex.Cosh(gl), zc * Complex.Sinh(gl) }, { Complex.Sinh(gl) / zc, Complex.Cosh(gl) } };
        }

        private static Complex Inv(Complex v)
        {
            // Zero maps to 1e12 instead of infinity: a zero series capacitance becomes a near open
            // and a zero shunt inductance a near short, which is also what every such case gives
            // at f = 0.
            return v == Complex.Zero ? new Complex(1e12, 0) : 1.0 / v;
        }

        private static Complex[,] Series(Complex z)
        {
            return new Complex[,] { { Complex.One, z }, { Complex.Zero, Complex.One } };
        }

        private static Complex[,] Shunt(Complex y)
        {
            return new Complex[,] { { Complex.One, Complex.Zero }, { y, Complex.One } };
        }

        private static Complex[,] AbcdToS(Complex[,] m, double z0)
        {
            Complex a = m[0, 0], b = m[0, 1], c = m[1, 0], d = m[1, 1];
            // Converts ABCD to S with the same reference impedance z0 at both ports. For example,
            // the identity (a = d = 1, b = c = 0) gives den = 2, S11 = S22 = 0 and S21 = S12 = 1.
            Complex den = a + b / z0 + c * z0 + d;
            return new Complex[,]
            {
                { (a + b / z0 - c * z0 - d) / den, 2.0 * (a * d - b * c) / den },
                { 2.0 / den, (-a + b / z0 - c * z0 + d) / den }
            };
        }

        /// <summary>[b1; a1] = T [a2; b2]: the form in which networks cascade by multiplication.</summary>
        private static Complex[,] SToT(Complex[,] s)
        {
            // A zero S21 is replaced by 1e-15, so an isolating network gives very large but finite
            // T entries. A matched thru (S11 = S22 = 0, S21 = S12 = 1) gives det = -1 and the
            // identity T.
            Complex s21 = s[1, 0] == Complex.Zero ? new Complex(1e-15, 0) : s[1, 0];
            Complex det = s[0, 0] * s[1, 1] - s[0, 1] * s[1, 0];
            return new Complex[,] { { -det / s21, s[0, 0] / s21 }, { -s[1, 1] / s21, 1.0 / s21 } };
        }

        private static Complex[,] TToS(Complex[,] t)
        {
            // Reverses SToT, with the same 1e-15 guard on t22; the identity T gives back the
            // matched thru.
            Complex t22 = t[1, 1] == Complex.Zero ? new Complex(1e-15, 0) : t[1, 1];
            return new Complex[,]
            {
                { t[0, 1] / t22, t[0, 0] - t[0, 1] * t[1, 0] / t22 },
                { 1.0 / t22, -t[1, 0] / t22 }
            };
        }

        private static Complex[,] Reverse(Complex[,] s)
        {
            // Swaps the network's ports: S11 with S22, and S21 with S12.
            return new Complex[,] { { s[1, 1], s[1, 0] }, { s[0, 1], s[0, 0] } };
        }

        private static Complex[,] Inverse(Complex[,] m)
        {
            // Inverts the 2x2 matrix as adjugate over determinant. A zero determinant is replaced
            // by 1e-15 rather than throwing.
            Complex det = m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0];
            if (det == Complex.Zero)
                det = new Complex(1e-15, 0);
            return new Complex[,] { { m[1, 1] / det, -m[0, 1] / det }, { -m[1, 0] / det, m[0, 0] / det } };
        }

        private static Complex[,] Multiply(Complex[,] x, Complex[,] y)
        {
            return new Complex[,]
            {
                { x[0, 0] * y[0, 0] + x[0, 1] * y[1, 0], x[0, 0] * y[0, 1] + x[0, 1] * y[1, 1] },
                { x[1, 0] * y[0, 0] + x[1, 1] * y[1, 0], x[1, 0] * y[0, 1] + x[1, 1] * y[1, 1] }
            };
        }

        private static Complex ToComplex(FloatComplex v)
        {
            return new Complex(v.Real, v.Imag);
        }

        private static FloatComplex ToFloatComplex(Complex v)
        {
            return new FloatComplex((float)v.Real, (float)v.Imaginary);
        }

        private List<double> FrequencyList()
        {
            // Without a sweep the list is empty, which makes last negative, so PerformProcessing
            // changes no point.
            if (ChannelComponents != null && ChannelComponents.FrequencySweep != null && ChannelComponents.FrequencySweep.FreqList != null)
                return ChannelComponents.FrequencySweep.FreqList;
            return new List<double>();
        }

        private void Reprocess()
        {
            // Queues only when an action with a processing queue exists; otherwise the change is
            // just stored.
            if (ActionClass != null && ActionClass.ProcessingQueue != null)
                AddToProcessQueue(true);
        }
        #endregion

        #region touchstone
        /// <summary>A two-port Touchstone file: frequencies and S11, S21, S12, S22 per line.</summary>
        [Serializable]
        private class TouchstoneData
        {
            /// <summary>
            /// Frequencies in Hz in file order, with S holding the matching 2x2 matrix at the same
            /// index. The binary search in TouchstoneS needs them ascending.
            /// </summary>
            internal List<double> Freq = new List<double>();
            internal List<Complex[,]> S = new List<Complex[,]>();
        }

        /// <summary>The file's S-parameters at f, linearly interpolated (held at the ends).</summary>
        private bool TouchstoneS(string file, double f, out Complex[,] s)
        {
            s = null;
            if (string.IsNullOrEmpty(file))
                return false;
            if (touchstoneCache == null)
                touchstoneCache = new Dictionary<string, TouchstoneData>();
            TouchstoneData data;
            if (!touchstoneCache.TryGetValue(file, out data))
            {
                if (!File.Exists(file))
                    return false;
                data = ReadTouchstone(file);
                touchstoneCache[file] = data;
            }
            int n = data.Freq.Count;
            if (n == 0)
                return false;
            // At or below the first point, or with a single point, the first matrix is used; above
            // the last point, the last matrix. Nothing is extrapolated.
            if (f <= data.Freq[0] || n == 1) { s = data.S[0]; return true; }
            if (f >= data.Freq[n - 1]) { s = data.S[n - 1]; return true; }
            // An exact match uses that point. Otherwise ~i is the index of the first higher
            // frequency, so points i-1 and i bracket f.
            int i = data.Freq.BinarySearch(f);
            if (i >= 0) { s = data.S[i]; return true; }
            i = ~i;
            // x is the fraction of the way from point i-1 to point i. For example, 1.25 GHz
            // between 1 and 2 GHz gives x = 0.25, and each term is blended linearly in its real
            // and imaginary parts.
            double x = (f - data.Freq[i - 1]) / (data.Freq[i] - data.Freq[i - 1]);
            s = new Complex[2, 2];
            for (int r = 0; r < 2; r++)
                for (int q = 0; q < 2; q++)
                    s[r, q] = data.S[i - 1][r, q] * (1 - x) + data.S[i][r, q] * x;
            return true;
        }

        private static TouchstoneData ReadTouchstone(string file)
        {
            TouchstoneData data = new TouchstoneData();
            // Defaults when the option line says nothing else: GHz and magnitude-angle.
            double unit = 1e9;
            string format = "MA";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw;
                // Everything from '!' onward is a comment.
                int bang = line.IndexOf('!');
                if (bang >= 0)
                    line = line.Substring(0, bang);
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("#", StringComparison.Ordinal))
                {
                    // Only the frequency unit and data format words are used. Other option words,
                    // such as the parameter type or reference resistance, have no effect.
                    foreach (string word in line.Substring(1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    {
                        switch (word.ToUpperInvariant())
                        {
                            case "HZ": unit = 1; break;
                            case "KHZ": unit = 1e3; break;
                            case "MHZ": unit = 1e6; break;
                            case "GHZ": unit = 1e9; break;
                            case "RI": case "MA": case "DB": format = word.ToUpperInvariant(); break;
                        }
                    }
                    continue;
                }
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // Lines with fewer than nine numbers (a frequency plus four pairs) are skipped,
                // and numbers past the ninth are ignored. A non-numeric token throws
                // FormatException, which propagates out of TouchstoneS.
                if (parts.Length < 9)
                    continue;
                double[] v = new double[9];
                for (int i = 0; i < 9; i++)
                    v[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
                // file order: S11, S21, S12, S22
                Complex p11 = Value(v[1], v[2], format), p21 = Value(v[3], v[4], format);
                Complex p12 = Value(v[5], v[6], format), p22 = Value(v[7], v[8], format);
                data.Freq.Add(v[0] * unit);
                // Stored as [row, column], so p12 goes to row 0, column 1 even though the file
                // lists it third.
                data.S.Add(new Complex[,] { { p11, p12 }, { p21, p22 } });
            }
            return data;
        }

        private static Complex Value(double a, double b, string format)
        {
            switch (format)
            {
                case "RI": return new Complex(a, b);
                // In DB format the first value is the magnitude in dB, e.g. -3 gives about 0.708.
                // Angles in every polar format are in degrees.
                case "DB": return Complex.FromPolarCoordinates(Math.Pow(10.0, a / 20.0), b * Math.PI / 180.0);
                // Any other format, MA by default, takes a linear magnitude.
                default: return Complex.FromPolarCoordinates(a, b * Math.PI / 180.0);
            }
        }
        #endregion
    }
}
