/*
 * Holds the coefficient models of calibration kit standards: a shared base for label, offset
 * length and S1P file settings, short and open models with cubic reactance terms and a loss model,
 * and a load model that announces each changed term through events. Each model is reset with
 * SetToDefault and copied value by value with InitializeFromClone, which writes into the existing
 * object instead of sharing the source's parts. The collections hold offset shorts by index and
 * one load per port. W1RefModel ties a short, an open, three offset shorts and a load to one
 * connector sex and rebuilds them through overridable steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// What every cal standard model of a kit holds: its label, serial number, offset length,
    /// colour and an optional S1P file that replaces the coefficient model when UseS1PData is set.
    /// </summary>
    [Serializable]
    internal abstract class CalModel : ICalModel
    {
        /// <summary>
        /// Cached result of the S1PData getter, valid only for the path held in s1pDataPath.
        /// </summary>
        private IS1PData s1pData;
        /// <summary>
        /// Starts null, so the first read of S1PData always builds the cache, even when the
        /// combined path is empty.
        /// </summary>
        private string s1pDataPath;

        public abstract MTEnum.StdType Type { get; }
        public string Label { get; set; }
        public string SerialNumber { get; set; }
        public double Length { get; set; }
        public MTEnum.CalKitColor Color { get; set; }
        public bool IsLoadS1P { get; set; }
        public bool IsOldModel { get; set; }
        public string S1PFilePath { get; set; }
        public string S1PFileName { get; set; }
        public bool UseS1PData { get; set; }
        public string S1PTempFileName { get; set; }
        public string S1PModelNumber { get; set; }
        public string S1PSerialNumber { get; set; }

        /// <summary>
        /// The S1P file named by S1PFilePath and S1PFileName, read when first asked for (and again
        /// when the name changes); null when no such file exists.
        /// </summary>
        public IS1PData S1PData
        {
            get
            {
                // Folder plus file name; with only a file name the path stays relative and
                // GetFullPath resolves it against the current directory, so "open.s1p" in folder
                // "Kits" becomes "Kits\open.s1p".
                string path = (string.IsNullOrEmpty(S1PFilePath) ? string.Empty : S1PFilePath);
                if (!string.IsNullOrEmpty(S1PFileName))
                    path = Path.Combine(path, S1PFileName);
                // The file is read again only when the combined path changes, so a file created or
                // edited later under the same path is not picked up, and a path that had no file
                // keeps returning null.
                if (path != s1pDataPath)
                {
                    s1pDataPath = path;
                    // MTS1PData is built from the combined path, not from the full path that was
                    // checked just before.
                    s1pData = !string.IsNullOrEmpty(path) && File.Exists(Path.GetFullPath(path)) ? new MTS1PData(path) : null;
                }
                return s1pData;
            }
        }

        /// <summary>Clears the S1P settings and the common values.</summary>
        protected void SetCommonToDefault()
        {
            // Label, Color and IsOldModel are left as they are; only the offset length, serial
            // number and S1P settings are cleared.
            Length = 0;
            SerialNumber = string.Empty;
            IsLoadS1P = false;
            UseS1PData = false;
            S1PFilePath = string.Empty;
            S1PFileName = string.Empty;
            S1PTempFileName = string.Empty;
            S1PModelNumber = string.Empty;
            S1PSerialNumber = string.Empty;
        }

        /// <summary>Copies the values that every model shares.</summary>
        protected void CopyCommon(ICalModel clone)
        {
            // The cached S1P data is not copied; this object reads the file on its next S1PData
            // access only if the copied path differs from the one it cached.
            Label = clone.Label;
            SerialNumber = clone.SerialNumber;
            Length = clone.Length;
            Color = clone.Color;
            IsLoadS1P = clone.IsLoadS1P;
            IsOldModel = clone.IsOldModel;
            S1PFilePath = clone.S1PFilePath;
            S1PFileName = clone.S1PFileName;
            UseS1PData = clone.UseS1PData;
            S1PTempFileName = clone.S1PTempFileName;
            S1PModelNumber = clone.S1PModelNumber;
            S1PSerialNumber = clone.S1PSerialNumber;
        }
    }

    /// <summary>
    /// Short standard: a cubic termination inductance L0 + L1 f + L2 f² + L3 f³ behind an offset
    /// length, with the offset loss in LossModel.
    /// </summary>
    [Serializable]
    internal class ShortModel : CalModel, IShortModel
    {
        /// <summary>
        /// Created once per model; SetToDefault and InitializeFromClone change its values in place,
        /// so a reference returned by LossModel stays valid.
        /// </summary>
        private ReflectLossModel lossModel = new ReflectLossModel();

        public ShortModel()
        {
            // Color is not set here and keeps the enum's default value; only the other
            // constructors set it.
            SetToDefault();
        }

        /// <summary>
        /// A short built without a colour is Metall.
        /// </summary>
        public ShortModel(double l0, double l1, double l2, double l3, double length)
            : this(l0, l1, l2, l3, length, MTEnum.CalKitColor.Metall)
        {
        }

        public ShortModel(double l0, double l1, double l2, double l3, double length, MTEnum.CalKitColor color)
        {
            SetToDefault();
            Inductance0 = l0;
            Inductance1 = l1;
            Inductance2 = l2;
            Inductance3 = l3;
            Length = length;
            Color = color;
        }

        /// <summary>
        /// Every ShortModel reports Short1, including the ones a ShortModelCollection creates.
        /// </summary>
        public override MTEnum.StdType Type { get { return MTEnum.StdType.Short1; } }
        public double Inductance0 { get; set; }
        public double Inductance1 { get; set; }
        public double Inductance2 { get; set; }
        public double Inductance3 { get; set; }
        public IReflectLossModel LossModel { get { return lossModel; } }

        public void SetToDefault()
        {
            SetCommonToDefault();
            Inductance0 = Inductance1 = Inductance2 = Inductance3 = 0;
            lossModel.SetToDefault();
        }

        internal void InitializeFromClone(IShortModel clone)
        {
            CopyCommon(clone);
            Inductance0 = clone.Inductance0;
            Inductance1 = clone.Inductance1;
            Inductance2 = clone.Inductance2;
            Inductance3 = clone.Inductance3;
            // The loss values are copied into this model's own loss model; the clone's loss model
            // is never shared.
            lossModel.InitializeFromClone(clone.LossModel);
        }
    }

    /// <summary>
    /// Open standard: a cubic fringing capacitance C0 + C1 f + C2 f² + C3 f³ behind an offset
    /// length, with the offset loss in LossModel.
    /// </summary>
    [Serializable]
    internal class OpenModel : CalModel, IOpenModel
    {
        /// <summary>
        /// As for the short, created once and changed in place by SetToDefault and
        /// InitializeFromClone.
        /// </summary>
        private ReflectLossModel lossModel = new ReflectLossModel();

        public OpenModel()
        {
            SetToDefault();
        }

        public OpenModel(double c0, double c1, double c2, double c3, double length)
            : this(c0, c1, c2, c3, length, MTEnum.CalKitColor.Metall)
        {
        }

        public OpenModel(double c0, double c1, double c2, double c3, double length, MTEnum.CalKitColor color)
        {
            // SetToDefault runs first, so the S1P settings are cleared and only the given
            // coefficients, length and colour differ from the defaults.
            SetToDefault();
            Capacitance0 = c0;
            Capacitance1 = c1;
            Capacitance2 = c2;
            Capacitance3 = c3;
            Length = length;
            Color = color;
        }

        public override MTEnum.StdType Type { get { return MTEnum.StdType.Open; } }
        public double Capacitance0 { get; set; }
        public double Capacitance1 { get; set; }
        public double Capacitance2 { get; set; }
        public double Capacitance3 { get; set; }
        public IReflectLossModel LossModel { get { return lossModel; } }

        public void SetToDefault()
        {
            SetCommonToDefault();
            Capacitance0 = Capacitance1 = Capacitance2 = Capacitance3 = 0;
            lossModel.SetToDefault();
        }

        internal void InitializeFromClone(IOpenModel clone)
        {
            CopyCommon(clone);
            Capacitance0 = clone.Capacitance0;
            Capacitance1 = clone.Capacitance1;
            Capacitance2 = clone.Capacitance2;
            Capacitance3 = clone.Capacitance3;
            // Copied into this model's own loss model, not shared with the clone.
            lossModel.InitializeFromClone(clone.LossModel);
        }
    }

    /// <summary>
    /// Load standard: a resistance on a line of LineImped with up to three sections (Length1..3),
    /// with parallel capacitance and series inductance terms. Each setter raises the change event
    /// of its kind with the new value and the term's index.
    /// </summary>
    [Serializable]
    internal class LoadModel : CalModel, ILoadModel
    {
        /// <summary>Line impedance and resistance of a matched 50 ohm load.</summary>
        private const double NominalImpedance = 50.0;

        /// <summary>
        /// Backing fields let SetToDefault and InitializeFromClone write values without raising the
        /// events that the property setters raise.
        /// </summary>
        private double lineImped, resistance, capacitance, capacitance1, capacitance2, capacitance3;
        private double inductance0, inductance1, inductance2, inductance3, length1, length2, length3;

        /// <summary>
        /// Handlers receive the new value and the term index; the third argument is always 0 (see
        /// Raise).
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<double, int, int>> CapacitanceChangeEvent;
        public event EventHandler<ThreeParamEventArgs<double, int, int>> InductanceChangeEvent;
        public event EventHandler<ThreeParamEventArgs<double, int, int>> LengthChangeEvent;
        public event EventHandler<TwoParamEventArgs<double, int>> ImpedanceChangeEvent;
        public event EventHandler<TwoParamEventArgs<double, int>> ResistanceChangeEvent;

        public LoadModel()
        {
            SetToDefault();
        }

        public override MTEnum.StdType Type { get { return MTEnum.StdType.Load; } }

        /// <summary>
        /// LineImped and Resistance each raise their own event with index 0.
        /// </summary>
        public double LineImped { get { return lineImped; } set { lineImped = value; Raise(ImpedanceChangeEvent, value, 0); } }
        public double Resistance { get { return resistance; } set { resistance = value; Raise(ResistanceChangeEvent, value, 0); } }
        /// <summary>
        /// Capacitance is term 0 and Capacitance1 to Capacitance3 are terms 1 to 3, so a subscriber
        /// tells them apart by the index; the lengths use indexes 1 to 3 with no term 0.
        /// </summary>
        public double Capacitance { get { return capacitance; } set { capacitance = value; Raise(CapacitanceChangeEvent, value, 0); } }
        public double Capacitance1 { get { return capacitance1; } set { capacitance1 = value; Raise(CapacitanceChangeEvent, value, 1); } }
        public double Capacitance2 { get { return capacitance2; } set { capacitance2 = value; Raise(CapacitanceChangeEvent, value, 2); } }
        public double Capacitance3 { get { return capacitance3; } set { capacitance3 = value; Raise(CapacitanceChangeEvent, value, 3); } }
        public double Inductance0 { get { return inductance0; } set { inductance0 = value; Raise(InductanceChangeEvent, value, 0); } }
        public double Inductance1 { get { return inductance1; } set { inductance1 = value; Raise(InductanceChangeEvent, value, 1); } }
        public double Inductance2 { get { return inductance2; } set { inductance2 = value; Raise(InductanceChangeEvent, value, 2); } }
        public double Inductance3 { get { return inductance3; } set { inductance3 = value; Raise(InductanceChangeEvent, value, 3); } }
        public double Length1 { get { return length1; } set { length1 = value; Raise(LengthChangeEvent, value, 1); } }
        public double Length2 { get { return length2; } set { length2 = value; Raise(LengthChangeEvent, value, 2); } }
        public double Length3 { get { return length3; } set { length3 = value; Raise(LengthChangeEvent, value, 3); } }

        /// <summary>
        /// The handler arrives as a copy of the event's delegate, so the null check and the call
        /// see the same subscriber list even if a subscriber leaves in between.
        /// </summary>
        private void Raise(EventHandler<ThreeParamEventArgs<double, int, int>> handler, double value, int index)
        {
            if (handler != null)
                handler(this, new ThreeParamEventArgs<double, int, int>(value, index, 0));
        }

        private void Raise(EventHandler<TwoParamEventArgs<double, int>> handler, double value, int index)
        {
            if (handler != null)
                handler(this, new TwoParamEventArgs<double, int>(value, index));
        }

        /// <summary>A matched 50 ohm load on a 50 ohm line, with no parasitics or sections.</summary>
        public void SetToDefault()
        {
            // Fields are written directly, so a reset raises no change events.
            SetCommonToDefault();
            lineImped = NominalImpedance;
            resistance = NominalImpedance;
            capacitance = capacitance1 = capacitance2 = capacitance3 = 0;
            inductance0 = inductance1 = inductance2 = inductance3 = 0;
            length1 = length2 = length3 = 0;
        }

        /// <summary>A copy of the values, without the event subscribers.</summary>
        public void CreateMemberwiseClone(out ILoadModel loadModel)
        {
            // MemberwiseClone also copies the event fields, so without clearing them the clone's
            // setters would call the original's subscribers; the base's cached S1P data stays
            // shared by reference.
            LoadModel clone = (LoadModel)MemberwiseClone();
            clone.CapacitanceChangeEvent = null;
            clone.InductanceChangeEvent = null;
            clone.LengthChangeEvent = null;
            clone.ImpedanceChangeEvent = null;
            clone.ResistanceChangeEvent = null;
            loadModel = clone;
        }

        /// <summary>
        /// Fields are written directly, so subscribers of this model get no events for the copied
        /// values.
        /// </summary>
        internal void InitializeFromClone(ILoadModel clone)
        {
            CopyCommon(clone);
            lineImped = clone.LineImped;
            resistance = clone.Resistance;
            capacitance = clone.Capacitance;
            capacitance1 = clone.Capacitance1;
            capacitance2 = clone.Capacitance2;
            capacitance3 = clone.Capacitance3;
            inductance0 = clone.Inductance0;
            inductance1 = clone.Inductance1;
            inductance2 = clone.Inductance2;
            inductance3 = clone.Inductance3;
            length1 = clone.Length1;
            length2 = clone.Length2;
            length3 = clone.Length3;
        }
    }

    /// <summary>
    /// The offset shorts of a kit, indexed 0 to count - 1; each starts as a default short of the
    /// next short type (Short1, Short2, Short3).
    /// </summary>
    [Serializable]
    internal class ShortModelCollection : IShortModelCollection
    {
        private readonly List<IShortModel> shorts;

        /// <summary>
        /// A negative count makes the List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public ShortModelCollection(int count)
        {
            shorts = new List<IShortModel>(count);
            // Every slot gets a new ShortModel, so all of them report Type Short1 until they are
            // replaced through the indexer.
            for (int i = 0; i < count; i++)
                shorts.Add(new ShortModel());
        }

        public IShortModel this[object key]
        {
            // The key goes through Convert.ToInt32, so an int, an enum value or a numeric string
            // all work; a null key gives index 0, and an index outside 0 to Count - 1 throws
            // ArgumentOutOfRangeException.
            get { return shorts[Convert.ToInt32(key)]; }
            // Replaces the element at that index; it never adds one, so Count stays fixed.
            set { shorts[Convert.ToInt32(key)] = value; }
        }

        public int Count { get { return shorts.Count; } }

        public IEnumerator<IShortModel> GetEnumerator()
        {
            return shorts.GetEnumerator();
        }
    }

    /// <summary>
    /// One load model per port, for the first maxPort ports (Port1 = 0 onwards).
    /// </summary>
    [Serializable]
    internal class LoadModelCollection : ILoadModelCollection
    {
        private readonly Dictionary<MTEnum.PortNumberEnum, ILoadModel> loads = new Dictionary<MTEnum.PortNumberEnum, ILoadModel>();

        public LoadModelCollection(int maxPort)
        {
            // With maxPort 4, keys 0 to 3 each get a default load; a maxPort of 0 or less leaves
            // the collection empty.
            for (int port = 0; port < maxPort; port++)
                loads.Add((MTEnum.PortNumberEnum)port, new LoadModel());
        }

        /// <summary>
        /// Used only by CreateMemberwiseClone, which fills the loads itself instead of creating
        /// default ones.
        /// </summary>
        private LoadModelCollection()
        {
        }

        public ILoadModel this[MTEnum.PortNumberEnum key]
        {
            // Reading a port that was never added throws KeyNotFoundException; setting one adds it
            // and raises Count.
            get { return loads[key]; }
            set { loads[key] = value; }
        }

        public int Count { get { return loads.Count; } }

        public IEnumerator<ILoadModel> GetEnumerator()
        {
            return loads.Values.GetEnumerator();
        }

        public void SetToDefault()
        {
            foreach (ILoadModel load in loads.Values)
                ((LoadModel)load).SetToDefault();
        }

        public void CreateMemberwiseClone(out ILoadModelCollection clone)
        {
            LoadModelCollection copy = new LoadModelCollection();
            foreach (KeyValuePair<MTEnum.PortNumberEnum, ILoadModel> pair in loads)
            {
                ILoadModel load;
                // Each load clones itself, so the copies keep their values but none of the
                // original's event subscribers.
                pair.Value.CreateMemberwiseClone(out load);
                copy.loads.Add(pair.Key, load);
            }
            clone = copy;
        }
    }

    /// <summary>
    /// Reference model of one sex of a W1 style coax connector: short, open, three offset shorts
    /// and a load. A derived connector (0.8 mm) supplies its own label and coefficients; the W1
    /// coefficients themselves come from the kit's file and start as default models.
    /// </summary>
    [Serializable]
    internal class W1RefModel : IW1RefModel, ISerializable
    {
        /// <summary>
        /// Protected so that a derived connector's CreateLabel can set it.
        /// </summary>
        protected string label;
        private MTEnum.ConnectorSex sex;

        public W1RefModel(MTEnum.ConnectorSex s)
        {
            sex = s;
            // RestoreFactoryCoef calls virtual methods, so a derived class's overrides run here,
            // before that class's constructor body.
            RestoreFactoryCoef(s);
        }

        /// <summary>
        /// Rebuilds only from the stored values; RestoreFactoryCoef is not called, so the models
        /// come back exactly as they were written.
        /// </summary>
        protected W1RefModel(SerializationInfo info, StreamingContext context)
        {
            try
            {
                sex = (MTEnum.ConnectorSex)info.GetValue("Sex", typeof(MTEnum.ConnectorSex));
                label = info.GetString("Label");
                SlidingLoadMinFreq = info.GetDouble("SlidingLoadMinFreq");
                ShortModel = (IShortModel)info.GetValue("ShortModel", typeof(IShortModel));
                OffsetShorts = (IShortModelCollection)info.GetValue("OffsetShorts", typeof(IShortModelCollection));
                OpenModel = (IOpenModel)info.GetValue("OpenModel", typeof(IOpenModel));
                LoadModel1 = (ILoadModel)info.GetValue("LoadModel1", typeof(ILoadModel));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of W1RefModel.", e);
                // Rethrown after logging, so a failed read aborts deserialization instead of
                // leaving a half-filled object.
                throw;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key names must match the ones the serialization constructor reads.
            info.AddValue("Sex", sex);
            info.AddValue("Label", label);
            info.AddValue("SlidingLoadMinFreq", SlidingLoadMinFreq);
            info.AddValue("ShortModel", ShortModel);
            info.AddValue("OffsetShorts", OffsetShorts);
            info.AddValue("OpenModel", OpenModel);
            info.AddValue("LoadModel1", LoadModel1);
        }

        /// <summary>Builds the label and the models of the given sex again.</summary>
        public void RestoreFactoryCoef(MTEnum.ConnectorSex s)
        {
            // The sex field is not changed, so passing the other sex builds that sex's models
            // while Sex keeps its value; SlidingLoadMinFreq is left untouched.
            CreateLabel();
            if (s == MTEnum.ConnectorSex.Female)
                CreateFemaleModel();
            else
                CreateMaleModel();
        }

        protected virtual void CreateLabel()
        {
            label = "W1";
        }

        protected virtual void CreateFemaleModel()
        {
            CreateDefaultModel();
        }

        protected virtual void CreateMaleModel()
        {
            CreateDefaultModel();
        }

        private void CreateDefaultModel()
        {
            OpenModel = new OpenModel();
            ShortModel = new ShortModel();
            // Three offset shorts, indexed 0 to 2.
            OffsetShorts = new ShortModelCollection(3);
            LoadModel1 = new LoadModel();
        }

        public MTEnum.ConnectorSex Sex { get { return sex; } }
        public IShortModel ShortModel { get; set; }
        public IShortModelCollection OffsetShorts { get; set; }
        public IOpenModel OpenModel { get; set; }
        public ILoadModel LoadModel1 { get; set; }
        public double SlidingLoadMinFreq { get; set; }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>The port that mates with this standard has the other sex.</summary>
        public string TestPortLabel
        {
            get
            {
                // With label "W1", a female standard gives "W1(M)"; a sex that is neither Female
                // nor Male gives the label alone.
                if (sex == MTEnum.ConnectorSex.Female)
                    return label + "(M)";
                if (sex == MTEnum.ConnectorSex.Male)
                    return label + "(F)";
                return label;
            }
        }
    }
}
