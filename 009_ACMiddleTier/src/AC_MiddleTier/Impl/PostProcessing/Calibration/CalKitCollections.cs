/*
 * Holds the waveguide and microstrip calibration kit objects, plus collections that each own one
 * kit for every value of an id enum. Each kit exposes its standards' parameters and saves and
 * restores them through ISerializable under fixed string keys. Each kit's InitializeFromClone
 * takes another instance's values by writing into its existing nested model objects rather than
 * replacing them. A collection builds all its kits up front through a factory delegate that hands
 * every kit the same ICalKitAccessPoint, then copies from a clone kit by kit for matching ids.
 * Errors while copying are logged and swallowed, so a copy can stop part way through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Load of a waveguide kit: a resistance with a series inductance.
    /// </summary>
    [Serializable]
    internal class SimplifiedLoadModel : CalModel, ISimplifiedLoadModel
    {
        public SimplifiedLoadModel()
        {
            // Without this call a fresh load would keep the auto-property defaults, Resistance 0
            // and Inductance 0, instead of 50 and 0.
            SetToDefault();
        }

        public override MTEnum.StdType Type { get { return MTEnum.StdType.Load; } }
        public double Inductance { get; set; }
        public double Resistance { get; set; }

        /// <summary>A matched 50 ohm load without inductance.</summary>
        public void SetToDefault()
        {
            // The base CalModel part is reset first. The two values below are the only state this
            // type adds.
            SetCommonToDefault();
            Inductance = 0;
            Resistance = 50.0;
        }

        /// <summary>
        /// Writes the clone's values into this existing object, so a kit that holds this load keeps
        /// the same reference after a copy.
        /// </summary>
        internal void InitializeFromClone(ISimplifiedLoadModel clone)
        {
            CopyCommon(clone);
            Inductance = clone.Inductance;
            Resistance = clone.Resistance;
        }
    }

    /// <summary>
    /// SOLX waveguide kit: the waveguide's cut-off and dielectric, an offset short, an open and a
    /// load.
    /// </summary>
    [Serializable]
    internal class SOLXWaveGuideKit : WaveGuideKit, ISOLXWaveGuideKit
    {
        private CalKitConst.SOLXWaveGuideKitId kitId;
        /// <summary>
        /// The nested models are created here and replaced only by deserialization, so the objects
        /// returned by OpenModel and LoadModel stay the same across InitializeFromClone.
        /// </summary>
        private IOpenModel openModel = new OpenModel();
        private ISimplifiedLoadModel loadModel = new SimplifiedLoadModel();

        public SOLXWaveGuideKit(CalKitConst.SOLXWaveGuideKitId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            // The label is found by the id's integer value in WaveGuideKitName, the same table the
            // SSLT and SSST kits index with their own id enums. An id with no entry there makes
            // this throw IndexOutOfRangeException.
            Label = CalKitConst.WaveGuideKitName[(int)id];
            kitId = id;
        }

        protected SOLXWaveGuideKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Every key read here must match one written in GetObjectData. A missing key makes
            // SerializationInfo throw SerializationException, and the kit cannot be restored.
            kitId = (CalKitConst.SOLXWaveGuideKitId)info.GetValue("KitId", typeof(CalKitConst.SOLXWaveGuideKitId));
            openModel = (IOpenModel)info.GetValue("OpenModel", typeof(IOpenModel));
            loadModel = (ISimplifiedLoadModel)info.GetValue("LoadModel", typeof(ISimplifiedLoadModel));
            SlidingLoadMinFreq = info.GetDouble("SlidingLoadMinFreq");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its part first, matching the constructor above, which lets the base
            // read its part before this class reads its own keys.
            base.GetObjectData(info, context);
            info.AddValue("KitId", kitId);
            info.AddValue("OpenModel", openModel);
            info.AddValue("LoadModel", loadModel);
            info.AddValue("SlidingLoadMinFreq", SlidingLoadMinFreq);
        }

        internal void InitializeFromClone(ISOLXWaveGuideKit clone)
        {
            // Copies in order: base values, cut-off, dielectric and short offset, then the open
            // and load models in place, then the sliding load frequency. If a step throws, the
            // catch logs it and returns, so earlier steps stay copied and later fields keep their
            // old values.
            try
            {
                base.InitializeFromClone(clone);
                CutOffFreq = clone.CutOffFreq;
                Dieletric = clone.Dieletric;
                Short1OffsetLength = clone.Short1OffsetLength;
                ((OpenModel)openModel).InitializeFromClone(clone.OpenModel);
                ((SimplifiedLoadModel)loadModel).InitializeFromClone(clone.LoadModel);
                SlidingLoadMinFreq = clone.SlidingLoadMinFreq;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SOLXWaveGuideKit.", e);
            }
        }

        public CalKitConst.SOLXWaveGuideKitId KitId { get { return kitId; } }
        public IOpenModel OpenModel { get { return openModel; } }
        public ISimplifiedLoadModel LoadModel { get { return loadModel; } }
        public double SlidingLoadMinFreq { get; set; }
    }

    /// <summary>
    /// The offset shorts' loss models of a waveguide kit, one per offset short.
    /// </summary>
    internal static class WaveGuideShortsLoss
    {
        /// <summary>
        /// Builds one fresh default ReflectLossModel per listed short type. Listing a type twice
        /// makes Dictionary.Add throw ArgumentException; listing none gives an empty dictionary.
        /// </summary>
        internal static Dictionary<MTEnum.OffsetShortType, IReflectLossModel> Create(params MTEnum.OffsetShortType[] shorts)
        {
            Dictionary<MTEnum.OffsetShortType, IReflectLossModel> models = new Dictionary<MTEnum.OffsetShortType, IReflectLossModel>();
            foreach (MTEnum.OffsetShortType s in shorts)
                models.Add(s, new ReflectLossModel());
            return models;
        }

        internal static void Copy(IDictionary<MTEnum.OffsetShortType, IReflectLossModel> to, IDictionary<MTEnum.OffsetShortType, IReflectLossModel> from)
        {
            // Walks the destination's keys, not the source's. For example, to holding
            // SHIFT_SHORT_1 and SHIFT_SHORT_2 and from holding SHIFT_SHORT_1 and Offset copies
            // only SHIFT_SHORT_1; Offset is ignored and SHIFT_SHORT_2 keeps its values. Only the
            // models' contents change, never the dictionary, so enumerating it stays valid.
            foreach (KeyValuePair<MTEnum.OffsetShortType, IReflectLossModel> pair in to)
            {
                IReflectLossModel source;
                if (from.TryGetValue(pair.Key, out source))
                    ((ReflectLossModel)pair.Value).InitializeFromClone(source);
            }
        }
    }

    /// <summary>
    /// SSLT waveguide kit: two offset shorts with their loss models and a sliding load.
    /// </summary>
    [Serializable]
    internal class SSLTWaveGuideKit : WaveGuideKit, ISSLTWaveGuideKit
    {
        private CalKitConst.SSLTWaveGuideKitId kitId;
        private ISimplifiedLoadModel loadModel = new SimplifiedLoadModel();
        /// <summary>
        /// Two loss models keyed SHIFT_SHORT_1 and SHIFT_SHORT_2. RestoreFactoryCoef and
        /// InitializeFromClone change these same instances in place.
        /// </summary>
        private Dictionary<MTEnum.OffsetShortType, IReflectLossModel> shortsLossModel =
            WaveGuideShortsLoss.Create(MTEnum.OffsetShortType.SHIFT_SHORT_1, MTEnum.OffsetShortType.SHIFT_SHORT_2);

        public SSLTWaveGuideKit(CalKitConst.SSLTWaveGuideKitId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            Label = CalKitConst.WaveGuideKitName[(int)id];
            kitId = id;
        }

        protected SSLTWaveGuideKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            kitId = (CalKitConst.SSLTWaveGuideKitId)info.GetValue("KitId", typeof(CalKitConst.SSLTWaveGuideKitId));
            Short2OffsetLength = info.GetDouble("Short2OffsetLength");
            loadModel = (ISimplifiedLoadModel)info.GetValue("LoadModel", typeof(ISimplifiedLoadModel));
            SlidingLoadMinFreq = info.GetDouble("SlidingLoadMinFreq");
            // Replaces the initializer's dictionary with the stored one, so after loading, the
            // keys are whatever was saved.
            shortsLossModel = (Dictionary<MTEnum.OffsetShortType, IReflectLossModel>)info.GetValue("ShortsLossModel", typeof(Dictionary<MTEnum.OffsetShortType, IReflectLossModel>));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("KitId", kitId);
            info.AddValue("Short2OffsetLength", Short2OffsetLength);
            info.AddValue("LoadModel", loadModel);
            info.AddValue("SlidingLoadMinFreq", SlidingLoadMinFreq);
            info.AddValue("ShortsLossModel", shortsLossModel);
        }

        internal void InitializeFromClone(ISSLTWaveGuideKit clone)
        {
            try
            {
                // Same order and failure behaviour as in the SOLX kit. The loss models are copied
                // last and only for keys this kit already holds.
                base.InitializeFromClone(clone);
                CutOffFreq = clone.CutOffFreq;
                Dieletric = clone.Dieletric;
                Short1OffsetLength = clone.Short1OffsetLength;
                Short2OffsetLength = clone.Short2OffsetLength;
                ((SimplifiedLoadModel)loadModel).InitializeFromClone(clone.LoadModel);
                SlidingLoadMinFreq = clone.SlidingLoadMinFreq;
                WaveGuideShortsLoss.Copy(shortsLossModel, clone.ShortsLossModel);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSLTWaveGuideKit.", e);
            }
        }

        /// <summary>Back to an unused kit with default standards.</summary>
        public void RestoreFactoryCoef()
        {
            // Resets the serial number, offset lengths, sliding load frequency and, in place, the
            // load and loss models. CutOffFreq, Dieletric and KitId keep their values.
            SerialNumber = "XXXXXX";
            Short1OffsetLength = 0;
            Short2OffsetLength = 0;
            SlidingLoadMinFreq = 0;
            ((SimplifiedLoadModel)loadModel).SetToDefault();
            foreach (IReflectLossModel loss in shortsLossModel.Values)
                ((ReflectLossModel)loss).SetToDefault();
        }

        public CalKitConst.SSLTWaveGuideKitId KitId { get { return kitId; } }
        public double Short2OffsetLength { get; set; }
        public ISimplifiedLoadModel LoadModel { get { return loadModel; } }
        public double SlidingLoadMinFreq { get; set; }
        public IDictionary<MTEnum.OffsetShortType, IReflectLossModel> ShortsLossModel { get { return shortsLossModel; } }
    }

    /// <summary>
    /// SSST waveguide kit: three offset shorts with their loss models.
    /// </summary>
    [Serializable]
    internal class SSSTWaveGuideKit : WaveGuideKit, ISSSTWaveGuideKit
    {
        private CalKitConst.SSSTWaveGuideKitId kitId;
        /// <summary>
        /// Three loss models keyed SHIFT_SHORT_1, SHIFT_SHORT_2 and Offset, one for each of the
        /// kit's shorts.
        /// </summary>
        private Dictionary<MTEnum.OffsetShortType, IReflectLossModel> shortsLossModel =
            WaveGuideShortsLoss.Create(MTEnum.OffsetShortType.SHIFT_SHORT_1, MTEnum.OffsetShortType.SHIFT_SHORT_2,
                                       MTEnum.OffsetShortType.Offset);

        public SSSTWaveGuideKit(CalKitConst.SSSTWaveGuideKitId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            Label = CalKitConst.WaveGuideKitName[(int)id];
            kitId = id;
        }

        protected SSSTWaveGuideKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            kitId = (CalKitConst.SSSTWaveGuideKitId)info.GetValue("KitId", typeof(CalKitConst.SSSTWaveGuideKitId));
            Short2OffsetLength = info.GetDouble("Short2OffsetLength");
            Short3OffsetLength = info.GetDouble("Short3OffsetLength");
            shortsLossModel = (Dictionary<MTEnum.OffsetShortType, IReflectLossModel>)info.GetValue("ShortsLossModel", typeof(Dictionary<MTEnum.OffsetShortType, IReflectLossModel>));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("KitId", kitId);
            info.AddValue("Short2OffsetLength", Short2OffsetLength);
            info.AddValue("Short3OffsetLength", Short3OffsetLength);
            info.AddValue("ShortsLossModel", shortsLossModel);
        }

        internal void InitializeFromClone(ISSSTWaveGuideKit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                CutOffFreq = clone.CutOffFreq;
                Dieletric = clone.Dieletric;
                Short1OffsetLength = clone.Short1OffsetLength;
                Short2OffsetLength = clone.Short2OffsetLength;
                Short3OffsetLength = clone.Short3OffsetLength;
                // Copies only loss models whose key this kit already has; see
                // WaveGuideShortsLoss.Copy.
                WaveGuideShortsLoss.Copy(shortsLossModel, clone.ShortsLossModel);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTWaveGuideKit.", e);
            }
        }

        public CalKitConst.SSSTWaveGuideKitId KitId { get { return kitId; } }
        public double Short2OffsetLength { get; set; }
        public double Short3OffsetLength { get; set; }
        public IDictionary<MTEnum.OffsetShortType, IReflectLossModel> ShortsLossModel { get { return shortsLossModel; } }
    }

    /// <summary>
    /// Microstrip kit: the line's strip width, substrate and impedance. Each setter raises its
    /// change event.
    /// </summary>
    [Serializable]
    internal class MicroStripKit : CalKit, IMicroStripKit
    {
        private CalKitConst.MicrostripKitId kitId;
        /// <summary>
        /// A new kit starts with width and thickness 0, a 50 ohm impedance and both dielectric
        /// constants at 1.0.
        /// </summary>
        private double stripWidth, substrateThickness, impedance = 50.0, substrateDielectric = 1.0, effectiveDielectric = 1.0;

        public event EventHandler StripWidthEvent;
        public event EventHandler SubstrateThicknessEvent;
        public event EventHandler ImpedanceEvent;
        public event EventHandler EffectiveDielectricEvent;
        public event EventHandler SubstrateDielectricEvent;

        public MicroStripKit(CalKitConst.MicrostripKitId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            kitId = id;
            // The label is the enum member's name with underscores turned into spaces; for
            // example, a member named Foo_Bar gives "Foo Bar".
            Label = id.ToString().Replace('_', ' ');
        }

        protected MicroStripKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            kitId = (CalKitConst.MicrostripKitId)info.GetValue("KitId", typeof(CalKitConst.MicrostripKitId));
            stripWidth = info.GetDouble("StripWidth");
            substrateThickness = info.GetDouble("SubstrateThickness");
            impedance = info.GetDouble("Impedance");
            substrateDielectric = info.GetDouble("SubstrateDielectric");
            effectiveDielectric = info.GetDouble("EffectiveDielectric");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("KitId", kitId);
            info.AddValue("StripWidth", stripWidth);
            info.AddValue("SubstrateThickness", substrateThickness);
            info.AddValue("Impedance", impedance);
            info.AddValue("SubstrateDielectric", substrateDielectric);
            info.AddValue("EffectiveDielectric", effectiveDielectric);
        }

        internal void InitializeFromClone(IMicroStripKit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                // Writes the backing fields, not the properties, so a copy raises none of the
                // change events. RestoreFactoryCoef goes through the setters and raises all five.
                stripWidth = clone.StripWidth;
                substrateThickness = clone.SubstrateThickness;
                impedance = clone.Impedance;
                substrateDielectric = clone.SubstrateDielectric;
                effectiveDielectric = clone.EffectiveDielectric;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MicroStripKit.", e);
            }
        }

        /// <summary>
        /// The caller passes the event's current delegate. With no subscribers it is null and
        /// nothing is raised.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public CalKitConst.MicrostripKitId KitId { get { return kitId; } }
        /// <summary>
        /// Each setter stores the value first and then raises its event, even when the value has
        /// not changed.
        /// </summary>
        public double StripWidth { get { return stripWidth; } set { stripWidth = value; Raise(StripWidthEvent); } }
        public double SubstrateThickness { get { return substrateThickness; } set { substrateThickness = value; Raise(SubstrateThicknessEvent); } }
        public double Impedance { get { return impedance; } set { impedance = value; Raise(ImpedanceEvent); } }
        public double SubstrateDielectric { get { return substrateDielectric; } set { substrateDielectric = value; Raise(SubstrateDielectricEvent); } }
        public double EffectiveDielectric { get { return effectiveDielectric; } set { effectiveDielectric = value; Raise(EffectiveDielectricEvent); } }

        /// <summary>Back to an unused 50 ohm line.</summary>
        public void RestoreFactoryCoef()
        {
            SerialNumber = "XXXXXX";
            // Going through the setters raises every change event, so listeners see the reset
            // values.
            StripWidth = 0;
            SubstrateThickness = 0;
            Impedance = 50.0;
            SubstrateDielectric = 1.0;
            EffectiveDielectric = 1.0;
        }
    }

    /// <summary>
    /// Kits of one family, one for every value of the family's id enum. A kit is user defined
    /// while it is in use; the next available index is that of the first kit not in use.
    /// </summary>
    [Serializable]
    internal abstract class CalKitDictionary<TId, TKit> : ISerializable where TKit : class, ICalKit
    {
        private Dictionary<TId, TKit> kits;

        /// <summary>
        /// Fills the dictionary from the factory with one kit per enum value, so every collection
        /// of a family holds the same ids from the start.
        /// </summary>
        protected CalKitDictionary(Func<TId, TKit> create)
        {
            kits = new Dictionary<TId, TKit>();
            // Enum.GetValues yields aliased members more than once. The ContainsKey test keeps the
            // first kit for a repeated value instead of letting Add throw ArgumentException.
            foreach (TId id in Enum.GetValues(typeof(TId)))
            {
                if (!kits.ContainsKey(id))
                    kits.Add(id, create(id));
            }
        }

        protected CalKitDictionary(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Failure here is logged and rethrown, so a collection is never left without its
                // dictionary.
                kits = (Dictionary<TId, TKit>)info.GetValue("Kits", typeof(Dictionary<TId, TKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of " + GetType().Name + ".", e);
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the dictionary is written. That is why the subclasses' serialization
            // constructors just pass through to this class.
            info.AddValue("Kits", kits);
        }

        /// <summary>Copies every kit of the clone that this collection also holds.</summary>
        protected void InitializeFromClone(IDictionary<TId, TKit> clone, Action<TKit, TKit> copy)
        {
            try
            {
                // Iterates the clone's entries. Ids this collection lacks are skipped, and ids the
                // clone lacks are left untouched. An exception from one kit's copy stops the loop,
                // so later kits keep their old values.
                foreach (KeyValuePair<TId, TKit> pair in clone)
                {
                    TKit kit;
                    if (kits.TryGetValue(pair.Key, out kit))
                        copy(kit, pair.Value);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of " + GetType().Name + ".", e);
            }
        }

        public IDictionary<TId, TKit> Kits { get { return kits; } }
        public int Count { get { return kits.Count; } }
        /// <summary>
        /// Indexing with an id the dictionary does not hold throws KeyNotFoundException.
        /// </summary>
        public TKit this[TId key] { get { return kits[key]; } }

        public IEnumerator<TKit> GetEnumerator()
        {
            return kits.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns a position in the dictionary's enumeration order, not an id. For example, with
        /// InUse values true, true, false, true it returns 2. It returns -1 when every kit is in
        /// use or the collection is empty.
        /// </summary>
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                int index = 0;
                foreach (TKit kit in kits.Values)
                {
                    if (!kit.InUse)
                        return index;
                    index++;
                }
                return -1;
            }
        }

        /// <summary>
        /// With the same example, true, true, false, true, this returns 3.
        /// </summary>
        public int UserDefinedCount
        {
            get
            {
                int count = 0;
                foreach (TKit kit in kits.Values)
                {
                    if (kit.InUse)
                        count++;
                }
                return count;
            }
        }
    }

    [Serializable]
    internal class MicrostripKitCollection : CalKitDictionary<CalKitConst.MicrostripKitId, IMicroStripKit>, IMicrostripKitCollection
    {
        /// <summary>
        /// The lambda captures kitAccess, so every kit in the collection shares one access point.
        /// </summary>
        public MicrostripKitCollection(ICalKitAccessPoint kitAccess)
            : base(id => new MicroStripKit(id, kitAccess))
        {
        }

        protected MicrostripKitCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        internal void InitializeFromClone(IMicrostripKitCollection clone)
        {
            // The delegate casts to the concrete MicroStripKit, so kits of another IMicroStripKit
            // type make the copy throw, and the base method logs it.
            InitializeFromClone(clone.Kits, (kit, from) => ((MicroStripKit)kit).InitializeFromClone(from));
        }
    }

    [Serializable]
    internal class SOLXWaveGuideKitCollection : CalKitDictionary<CalKitConst.SOLXWaveGuideKitId, ISOLXWaveGuideKit>, ISOLXWaveGuideKitCollection
    {
        public SOLXWaveGuideKitCollection(ICalKitAccessPoint kitAccess)
            : base(id => new SOLXWaveGuideKit(id, kitAccess))
        {
        }

        protected SOLXWaveGuideKitCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        internal void InitializeFromClone(ISOLXWaveGuideKitCollection clone)
        {
            InitializeFromClone(clone.Kits, (kit, from) => ((SOLXWaveGuideKit)kit).InitializeFromClone(from));
        }
    }

    [Serializable]
    internal class SSLTWaveGuideKitCollection : CalKitDictionary<CalKitConst.SSLTWaveGuideKitId, ISSLTWaveGuideKit>, ISSLTWaveGuideKitCollection
    {
        public SSLTWaveGuideKitCollection(ICalKitAccessPoint kitAccess)
            : base(id => new SSLTWaveGuideKit(id, kitAccess))
        {
        }

        protected SSLTWaveGuideKitCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        internal void InitializeFromClone(ISSLTWaveGuideKitCollection clone)
        {
            InitializeFromClone(clone.Kits, (kit, from) => ((SSLTWaveGuideKit)kit).InitializeFromClone(from));
        }
    }
}
