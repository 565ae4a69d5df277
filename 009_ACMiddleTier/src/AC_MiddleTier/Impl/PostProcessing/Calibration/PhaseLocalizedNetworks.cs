/*
 * Holds the settings and captured S-parameter data for one phase-localized network extraction, and
 * runs its measurement cycle through the parent NetworkExtraction, which it reaches via the common
 * RF calibration parameters. The measurement type, the reflect standard, the per-side fixture
 * delays and the inner-plane impedance are stored here. UpdateMeasurementsNeeded turns the
 * measurement type and reflect standard into one or two standards to measure, held in
 * measurement1ToMake and measurement2ToMake. A measurement runs as Measure (check the standard,
 * validate through the parent, prepare), then CreateMeasureData (make or empty the slot for
 * lastMeasurement), then SetMeasurementComplete (copy the buffers, set a completion flag and raise
 * MeasurementStatusEvent). Many setters raise ChangeParamStatusEvent, and the state can be
 * serialized, reset to defaults or copied from another IPhaseLocalizedType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Abstract base for the phase-localized extraction types; the thru, reflect and optional
    /// mixed-mode children it creates receive this instance as their parent.
    /// </summary>
    [Serializable]
    internal abstract class PhaseLocalizedNetworks : IPhaseLocalizedType, IINetworkExtractionTypeWithMeasurement, ISerializable
    {

        #region Private Data Members

        /// <summary>
        /// Selects the branch taken in Measure, GetAppropriateBuffers and Type, and decides whether
        /// a mixed-mode setup is created, reset, copied and serialized.
        /// </summary>
        PhaseLocalizedNtwkExtractionType phaseLocalizedType;
        /// <summary>
        /// Together with Reflect.ReflectStandard, this decides which standards
        /// UpdateMeasurementsNeeded asks for.
        /// </summary>
        PhaseLocalizedMeasurementType measurementType;       
        /// <summary>
        /// Backing delegate for ChangeParamStatusEvent; the event accessors below update it without
        /// a lock, and FireChangeParamStatusEvent invokes it.
        /// </summary>
        EventHandler ns;
        private IPhaseLocalizedThruMeasurement thruInfo;
        private IPhaseLocalizedReflectMeasurement reflectInfo;
        /// <summary>
        /// When true, InnerPlaneImpedance returns the common RefImpedance and ignores
        /// innerRefPlaneImpedanceEntry.
        /// </summary>
        private bool useReferenceImpedance = true;
        double innerRefPlaneImpedanceEntry;
        protected IICommonRFCalParamAccess commRFCalParamAccess;
        private bool zeroMatchTerms = false;
        private bool zeroCouplingTerms = false;
        /// <summary>
        /// After CreateAndInitializeSnPFilePaths, this list holds exactly four single-space
        /// entries, one for each S-parameter of a two-port file.
        /// </summary>
        private List<string> snpFilePaths;
        /// <summary>
        /// Backing delegate for MeasurementStatusEvent; SetMeasurementComplete raises it with the
        /// standard just captured.
        /// </summary>
        private EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> nt;
        private PhaseLocalizedStandard measurement1ToMake;
        /// <summary>
        /// None here means only one standard is needed; IsNeededMeasurementMade then checks only
        /// the first completion flag.
        /// </summary>
        private PhaseLocalizedStandard measurement2ToMake = PhaseLocalizedStandard.None;
        /// <summary>
        /// The two completion flags pair with measurement1ToMake and measurement2ToMake.
        /// SetMeasurementComplete sets them, and ClearMeasurementFlags resets both.
        /// </summary>
        private bool measurement1Complete = false;
        private bool measurement2Complete = false;
        /// <summary>
        /// Set by Measure, even when validation then fails. CreateMeasureData and
        /// SetMeasurementComplete use it as the key of the standard being captured.
        /// </summary>
        private PhaseLocalizedStandard lastMeasurement;
        private bool quickExtract = false;
        /// <summary>
        /// Key 1 holds the side-1 delay and key 2 the side-2 delay; the two EstimatedFixtureDelay
        /// properties read and write these keys directly.
        /// </summary>
        private IDictionary<uint, double> estimatedDelays = null;
        private IPhaseLocalizedMixedMode mixedModeSetup = null;
        /// <summary>
        /// Outer key is the standard measured; inner key is the S-parameter term; the value is a
        /// private copy of that term's data buffer at capture time.
        /// </summary>
        private IDictionary<PhaseLocalizedStandard, IDictionary<SparamSXPEnum, List<FloatComplex>>> measuredData;        
        private bool twoReflectDeviationWarning = false;

        #endregion Private Data Members

        #region Constructor
        /// <summary>
        /// Builds fresh thru and reflect children and a zeroed delay map. It does not call
        /// UpdateMeasurementsNeeded, so the measurements to make keep their field defaults until a
        /// later setter or reset runs.
        /// </summary>
        public PhaseLocalizedNetworks(IICommonRFCalParamAccess commonParam, PhaseLocalizedNtwkExtractionType type)
        {
            // Any exception is logged and swallowed, so a failure partway leaves the later fields
            // unset rather than stopping construction.
            try
            {
                this.commRFCalParamAccess = commonParam;
                this.phaseLocalizedType = type;                
                // Both children receive this instance and the extraction type, so they can reach
                // back to this object.
                this.thruInfo = new PhaseLocalizedThruMeasurement(this, PhaseLocalizedMeasurementType.ThruNet, type);
                this.reflectInfo = new PhaseLocalizedReflectMeasurement(this, PhaseLocalizedMeasurementType.ReflectStandards, type);
                snpFilePaths = new List<string>();                
                quickExtract = false;

                // Only the MixedMode type gets a mixed-mode setup; for other types mixedModeSetup
                // stays null.
                if (type == PhaseLocalizedNtwkExtractionType.MixedMode)
                {
                    mixedModeSetup = new PhaseLocalizedMixedMode(this);
                }

                // Guarantees that keys 1 and 2 exist before any fixture-delay getter is used.
                CreateEstimatedDelays();

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedNetworks.", e);                
            }
        }

        /// <summary>
        /// Replaces the map whenever it is null or has fewer than two entries. Any value already in
        /// it is lost: a map holding only {1: 5e-9} becomes {1: 0, 2: 0}. A map that already has
        /// two or more entries is kept as is.
        /// </summary>
        private void CreateEstimatedDelays()
        {
            if (estimatedDelays == null || estimatedDelays.Count < 2)
            {
                estimatedDelays = new Dictionary<uint, double>();
                estimatedDelays.Add(1, 0);
                estimatedDelays.Add(2, 0);
            }
        }

        #region Assigning method
        /// <summary>
        /// Allows the NetworkExtraction to give its objects back to its child.  This is necessary
        /// due to the NetworkExtraction being reinitalized and not knowing its child is pointing 
        /// to the old one.
        /// </summary>
        /// <param name="commonParam"></param>
        /// <param name="type"></param>
        internal void AssignInitializationObjects(IICommonRFCalParamAccess commonParam, PhaseLocalizedNtwkExtractionType type)
        {
            // Rebinds this object to new common parameters and a new type, then re-points the
            // children at this instance. The cast fails if Reflect or Thru is not the concrete
            // class created here.
            commRFCalParamAccess = commonParam;
            phaseLocalizedType = type;

            ((PhaseLocalizedReflectMeasurement)(this.Reflect)).AssignTypeAndParent(PhaseLocalizedMeasurementType.ReflectStandards, this);
            ((PhaseLocalizedThruMeasurement)(this.Thru)).AssignTypeAndParent(PhaseLocalizedMeasurementType.ThruNet, this);

            // The mixed-mode child is rebound only when one already exists; none is created here.
            if (type == PhaseLocalizedNtwkExtractionType.MixedMode && mixedModeSetup != null)
            {
                ((PhaseLocalizedMixedMode)this.mixedModeSetup).AssignTypeAndParent(this);
            }
        }

        #endregion Assigning method        

        /// <summary>
        /// Exposes the same field that Parent and InnerPlaneImpedance read; replacing it changes
        /// which NetworkExtraction Parent returns.
        /// </summary>
        internal IICommonRFCalParamAccess CommonRFStructures
        {
            get
            {
                return commRFCalParamAccess;
            }
            set
            {
                commRFCalParamAccess = value;
            }
        }

        /// <summary>
        /// Turns a physical distance into a time delay, using the parent's reference-plane
        /// dielectric when a parent can be reached.
        /// </summary>
        public double ConvertDistanceToTime(double distance)
        {
            double timeDelay;

            // Can no longer simply utilize no-argument flavor as it yields incorrect time delay when dielectric of 
            // media is not equal to 1.
            if (this.Parent != null)
            {
                // The dielectric comes from the channel's reference plane, so the same distance
                // gives a different delay when that dielectric changes.
                double localDielectric = this.Parent.CommonRFStructures.ChannelComponents.ReferencePlane.DielectricVal;
                timeDelay = UnitConversion.ConvertDistanceToTimeMKS(distance, localDielectric);
            }
            else
            {
                // Without a parent, the conversion is done with the library's default medium.
                timeDelay = UnitConversion.ConvertDistanceToTimeMKS(distance);
            }

            return timeDelay;
        }

        #endregion Constructor

        #region Serialization

        #region Deserialize

        //// The special constructor is used to deserialize values. 
        protected PhaseLocalizedNetworks(SerializationInfo info, StreamingContext context)
        {
            // Walks every stored entry by name, so entry order does not matter for distinct keys,
            // and unknown names are ignored. Fields with no entry keep their initializer values,
            // and estimatedDelays and snpFilePaths are set only by their own entries.
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "ZeroMatchTerms":
                            this.zeroMatchTerms = (bool)entry.Value;
                            break;
                        case "MeasurementType":
                            this.measurementType = (PhaseLocalizedMeasurementType)entry.Value;
                            break;                        
                        case "EstimatedFixtureDelay":
                            // Goes through the property setter, which first builds a two-key map
                            // via CreateEstimatedDelays. No handler can be attached yet, so the
                            // change event it raises reaches nobody.
                            this.EstimatedFixtureDelay = (double)entry.Value;
                            break;
                        case "ThruInfo":
                            // The older "ThruInfo" entry holds a general standard object, which is
                            // wrapped in a new thru measurement. "ThruInfoV2" is the form
                            // GetObjectData writes.
                            IPhaseLocalizedStandard oldThru = (IPhaseLocalizedStandard)entry.Value;
                            this.thruInfo = new PhaseLocalizedThruMeasurement(oldThru);
                            break;
                        case "ThruInfoV2":
                            this.thruInfo = (IPhaseLocalizedThruMeasurement)entry.Value;
                            break;
                        case "ReflectInfo":
                            this.reflectInfo = (IPhaseLocalizedReflectMeasurement)entry.Value;
                            break;
                        case "UseReferenceImpedance":
                            this.useReferenceImpedance = (bool)entry.Value;
                            break;
                        case "InnerRefPlaneImpedanceEntry":
                            this.innerRefPlaneImpedanceEntry = (double)entry.Value;
                            break;
                        case "SnPFilePaths":
                            this.snpFilePaths = (List<string>)entry.Value;
                            break;                        
                        case "EstimatedFixtureDelaySide2":
                            this.EstimatedFixtureDelaySide2 = (double)entry.Value;
                            break;
                        case "QuickExtract":
                            this.quickExtract = (bool)entry.Value;
                            break;
                        case "EstimateFixtureDelays":
                            // Replaces the whole delay map, so it overrides any value set from the
                            // single-delay entries, whichever order they arrive in.
                            this.estimatedDelays = (IDictionary<uint, double>)entry.Value;
                            break;
                        case "ZeroCouplingTerms":
                            this.zeroCouplingTerms = (bool)entry.Value;
                            break;
                        case "MixedMode":
                            // Stored only if present; GetObjectData writes this entry only for the
                            // MixedMode type.
                            this.mixedModeSetup = (IPhaseLocalizedMixedMode)entry.Value;
                            break;

                    }
                }

            }
            catch (Exception e)
            {
                // A failed cast is logged and ends the loop, leaving the remaining entries unread.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedNetworks", e);
            }
        }

        #endregion Deserialize

        #region Serialize

        /// <summary>
        /// Writes the current settings by name for the deserialization constructor.
        /// phaseLocalizedType, the measurements to make, the completion flags and measuredData are
        /// not written, so after reading back they come from the constructor defaults or from
        /// AssignInitializationObjects.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ZeroMatchTerms", this.zeroMatchTerms);                                
                info.AddValue("MeasurementType", this.measurementType);                                
                // Only the V2 thru key is written; the older "ThruInfo" form is read but never
                // produced here.
                info.AddValue("ThruInfoV2", this.thruInfo);
                info.AddValue("ReflectInfo", this.reflectInfo);
                info.AddValue("UseReferenceImpedance", this.useReferenceImpedance);
                info.AddValue("InnerRefPlaneImpedanceEntry", this.innerRefPlaneImpedanceEntry);
                info.AddValue("SnPFilePaths", this.snpFilePaths);
                info.AddValue("QuickExtract", this.quickExtract);
                // Both delays travel together as the dictionary under this key, not as the two
                // scalar delay entries that the reader also accepts.
                info.AddValue("EstimateFixtureDelays", this.EstimatedFixtureDelayCol);
                info.AddValue("ZeroCouplingTerms", this.zeroCouplingTerms);

                // The mixed-mode entry is written only for the MixedMode type, matching the only
                // case where the constructor creates one.
                if (phaseLocalizedType == PhaseLocalizedNtwkExtractionType.MixedMode)
                {
                    info.AddValue("MixedMode", this.mixedModeSetup);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedNetworks", e);
            }
        }

        #endregion Serialize

        #endregion Serialization

        #region Copy object methods

        /// <summary>
        /// Copies settings from another instance into this one, reusing the existing children
        /// rather than replacing them. A null clone resets everything to defaults instead.
        /// </summary>
        internal virtual void InitializeFromClone(IPhaseLocalizedType clone)
        {
            try
            {
                if (clone != null)
                {
                    this.zeroMatchTerms = clone.ZeroMatchTerms;
                    this.useReferenceImpedance = clone.UseRefImpedanceforInnerPlane;
                    this.innerRefPlaneImpedanceEntry = clone.InnerPlaneImpedance;                    
                    this.measurementType = clone.MeasurementType;
                    // The dictionary indexer adds the key or overwrites it, but it needs
                    // estimatedDelays to be non-null.
                    this.estimatedDelays[1] = clone.EstimatedFixtureDelay;
                    this.estimatedDelays[2] = clone.EstimatedFixtureDelaySide2;

                    // The casts assume the children are the concrete measurement classes built by
                    // the constructor.
                    if (clone.Thru != null)
                    {
                        ((PhaseLocalizedThruMeasurement)(this.thruInfo)).InitializeFromClone(clone.Thru);
                    }

                    if (clone.Reflect != null)
                    {
                        ((PhaseLocalizedReflectMeasurement)(this.reflectInfo)).InitializeFromClone(clone.Reflect);
                    }

                    // Paths are merged by position and never removed. With four local entries and
                    // two in the clone, the first two are replaced and the last two kept. With six
                    // in the clone, four are replaced and two appended.
                    if (clone.SnPFilePaths != null)
                    {
                        for (int i = 0; i < clone.SnPFilePaths.Count; i++)
                        {
                            if (i < this.snpFilePaths.Count)
                            {
                                this.snpFilePaths[i] = clone.SnPFilePaths[i];
                            }
                            else
                            {
                                this.snpFilePaths.Add(clone.SnPFilePaths[i]);
                            }
                        }
                    }
                    else
                    {
                        // A clone with no paths leaves an existing local list untouched; a new
                        // list is made only when there is none.
                        if (snpFilePaths == null)
                            CreateAndInitializeSnPFilePaths();
                    }

                    this.quickExtract = clone.QuickExtract;
                    this.zeroCouplingTerms = clone.ZeroCouplingTerms;

                    // Copying mixed-mode settings needs both this object to be MixedMode and the
                    // clone to have a setup. The local setup is assumed to exist.
                    if (phaseLocalizedType == PhaseLocalizedNtwkExtractionType.MixedMode && clone.MixedModeSetup != null)
                    {
                        ((PhaseLocalizedMixedMode)(this.mixedModeSetup)).InitializeFromClone(clone.MixedModeSetup);
                    }

                    // Recomputes the measurements to make from the measurement type and the
                    // reflect standard just copied; the two setters it calls each raise
                    // ChangeParamStatusEvent.
                    UpdateMeasurementsNeeded();                    

                    // The clone's dictionary is shared by reference, so later changes through
                    // either object show in both. A null dictionary in the clone keeps the current
                    // data.
                    if (clone.MeasuredData != null)
                    {
                        measuredData = clone.MeasuredData;
                    }
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedNetworks", e);                
            }
        }

        /// <summary>
        /// Restores defaults: no zeroed terms, use the reference impedance, manual impedance 50.0,
        /// ThruNet, both delays 0, children reset and four blank paths.
        /// </summary>
        internal virtual void SetToDefault()
        {
            try
            {
                this.zeroMatchTerms = false;
                this.useReferenceImpedance = true;
                this.innerRefPlaneImpedanceEntry = 50.0;
                this.measurementType = PhaseLocalizedMeasurementType.ThruNet;

                // An existing map is reused; note that keys 1 and 2 are set in place, so any other
                // keys stay in it.
                if (estimatedDelays != null)
                {
                    estimatedDelays[1] = 0;
                    estimatedDelays[2] = 0;
                }
                else
                {
                    estimatedDelays = new Dictionary<uint, double>();
                    estimatedDelays.Add(1, 0);
                    estimatedDelays.Add(2, 0);
                }


                ((PhaseLocalizedThruMeasurement)(this.thruInfo)).SetToDefault();
                ((PhaseLocalizedReflectMeasurement)(this.reflectInfo)).SetToDefault();
                // Always clears and refills the path list, unlike InitializeFromClone, which keeps
                // extra entries.
                CreateAndInitializeSnPFilePaths();
                this.quickExtract = false;
                this.zeroCouplingTerms = false;

                // For MixedMode, an existing setup is reset in place, and a missing one is
                // created.
                if (phaseLocalizedType == PhaseLocalizedNtwkExtractionType.MixedMode)
                {
                    if (mixedModeSetup != null)
                    {
                        ((PhaseLocalizedMixedMode)(this.mixedModeSetup)).SetToDefault();
                    }
                    else
                    {
                        mixedModeSetup = new PhaseLocalizedMixedMode(this);
                    }
                }

                // With ThruNet restored, this sets Thru as the only measurement and None as the
                // second.
                UpdateMeasurementsNeeded();

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedNetworks", e);                
            }
        }

        /// <summary>
        /// Empties the path list, or creates it, then refills it with four single-space
        /// placeholders; nothing here writes real paths.
        /// </summary>
        private void CreateAndInitializeSnPFilePaths()
        {
            if (snpFilePaths != null)
            {
                snpFilePaths.Clear();
            }
            else
            {
                snpFilePaths = new List<string>();
            }

            int numberCols = 4;  // Needed to collect 4 s-param of s2p

            for (int i = 0; i < numberCols; i++)
            {
                // When saving to 8752A, it was written to all columns of a single row.
                snpFilePaths.Add(" ");
            }
        }
        #endregion Copy object methods

        #region Public non-method properties

        /// <summary>
        /// IPhaseLocalizedType.PhaseLocalizedType Property.  Gets the PhaseLocalizedType.
        /// </summary>
        public PhaseLocalizedNtwkExtractionType PhaseLocalizedType
        {
            // Changing the type here neither creates nor drops the mixed-mode setup and raises no
            // event; AssignInitializationObjects and SetToDefault handle the mixed-mode part.
            get
            {
                return this.phaseLocalizedType;
            }
            set
            {
                this.phaseLocalizedType = value;
            }
        }

        /// <summary>
        /// IPhaseLocalized.MeasurementType Property.  Gets and sets the measurmentType.
        /// </summary>
        public PhaseLocalizedMeasurementType MeasurementType
        {
            get
            {
                return this.measurementType;
            }
            // One assignment raises ChangeParamStatusEvent three times: twice from the
            // Measurement1ToMake and Measurement2ToMake setters inside UpdateMeasurementsNeeded,
            // then once here.
            set
            {
                this.measurementType = value;

                UpdateMeasurementsNeeded();                

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// EstimatedFixtureDelay Property.  Gets and sets estimatedfixturedelay.
        /// </summary>
        public double EstimatedFixtureDelay
        {
            // Reads key 1 directly, so it needs the map to be non-null and to hold that key.
            get
            {
                return this.estimatedDelays[1];
            }
            // CreateEstimatedDelays runs first, so setting side 1 on a map with fewer than two
            // keys also resets side 2 to 0.
            set
            {
                CreateEstimatedDelays();
                this.estimatedDelays[1] = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// EstimatedFixtureDelaySide2 Property.  Gets and sets estimatedfixturedelay for side 2
        /// </summary>
        public double EstimatedFixtureDelaySide2
        {
            // Reads key 2 directly, with the same needs as the side-1 getter.
            get
            {
                return this.estimatedDelays[2];
            }
            // Mirrors the side-1 setter; a rebuilt map also zeroes side 1.
            set
            {
                CreateEstimatedDelays();
                this.estimatedDelays[2] = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// The setter is internal and raises no event; InitializeFromClone, SetToDefault and
        /// AssignInitializationObjects cast this child to PhaseLocalizedThruMeasurement.
        /// </summary>
        public IPhaseLocalizedThruMeasurement Thru
        {
            get
            {
                return thruInfo;
            }
            internal set
            {
                thruInfo = value;
            }
        }

        /// <summary>
        /// Its ReflectStandard drives UpdateMeasurementsNeeded, yet replacing the child here does
        /// not recompute the measurements to make.
        /// </summary>
        public IPhaseLocalizedReflectMeasurement Reflect
        {
            get
            {
                return reflectInfo;
            }
            internal set
            {
                reflectInfo = value;
            }
        }

        /// <summary>
        /// Picks the impedance to use: with UseRefImpedanceforInnerPlane true, the common
        /// RefImpedance; otherwise the manual entry. With the flag false and an entry of 75.0, it
        /// returns 75.0.
        /// </summary>
        public double InnerPlaneImpedance
        {
            get
            {
                double impedance;
                if (this.UseRefImpedanceforInnerPlane)
                {
                    impedance = this.CommonRFStructures.RefImpedance;
                }
                else
                {
                    impedance = this.innerRefPlaneImpedanceEntry;
                }
                return impedance;
            }            
        }

        /// <summary>
        /// The stored manual value is kept even while the reference impedance is in use, so turning
        /// the flag off brings it back.
        /// </summary>
        public double InnerPlaneImpedanceManualEntry
        {
            get
            {
                return this.innerRefPlaneImpedanceEntry;
            }
            set
            {
                this.innerRefPlaneImpedanceEntry = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Switches InnerPlaneImpedance between its two sources and raises ChangeParamStatusEvent.
        /// </summary>
        public bool UseRefImpedanceforInnerPlane
        {
            get
            {
                return this.useReferenceImpedance;
            }
            set
            {
                this.useReferenceImpedance = value;

                FireChangeParamStatusEvent();
            }
        }            

        /// <summary>
        /// ZeroMatchTerms Property.  Gets and sets zeromatchterms
        /// </summary>
        /// 
        public bool ZeroMatchTerms
        {
            get
            {
                return this.zeroMatchTerms;
            }
            set
            {
                this.zeroMatchTerms = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Plain stored flag, not serialized, not copied and not reset here, and no event is
        /// raised.
        /// </summary>
        public bool TwoReflectDeviationWarning
        {
            get { return this.twoReflectDeviationWarning; }
            set { this.twoReflectDeviationWarning = value; }
        }

        /// <summary>
        /// Stored, serialized, copied and reset like ZeroMatchTerms, and setting it raises
        /// ChangeParamStatusEvent.
        /// </summary>
        public bool ZeroCouplingTerms
        {
            get
            {
                return zeroCouplingTerms;
            }
            set
            {
                zeroCouplingTerms = value;

                FireChangeParamStatusEvent();
            }
        }

        #endregion Public non-method properties

        #region Public methods
        /// <summary>
        /// Raises ChangeParamStatusEvent with this instance as sender and empty arguments; it does
        /// nothing when no handler is attached.
        /// </summary>
        public void FireChangeParamStatusEvent()
        {
            if (ns != null)
            {
                ns(this, new EventArgs());
            }
        }

        /// <summary>
        /// Maps the phase-localized type onto the general extraction type: UnSwitched to
        /// PhaseLozNoSwitch, Switched1Port to PhaseLoz1PortSwitch, MixedMode to PhaseLozMixedMode.
        /// </summary>
        public NtwkExtractionType Type
        {
            get
            {                
                NtwkExtractionType ae = NtwkExtractionType.NoNtwkExtractionType;

                switch (phaseLocalizedType)
                {
                    case PhaseLocalizedNtwkExtractionType.UnSwitched: ae = NtwkExtractionType.PhaseLozNoSwitch;
                        break;
                    case PhaseLocalizedNtwkExtractionType.Switched1Port: ae = NtwkExtractionType.PhaseLoz1PortSwitch;
                        break;
                    case PhaseLocalizedNtwkExtractionType.MixedMode: ae = NtwkExtractionType.PhaseLozMixedMode;
                        break;
                    default:
                        ae = NtwkExtractionType.PhaseLozMixedMode;
                         break;
                }

                return ae;
            }
        }

        /// <summary>
        /// Resolved on every access from the current common parameters, through the channel's
        /// calibrator; the cast needs that object to be a NetworkExtraction.
        /// </summary>
        private NetworkExtraction Parent
        {
            get
            {
                return (NetworkExtraction)commRFCalParamAccess.ChannelComponents.TrCalibrator.NtwkExtraction;
            }
        }


        /// <summary>
        /// Copies the live S-parameter buffers for the standard just measured into
        /// measuredData[measureType]. CreateMeasureData must already have made that slot, and it
        /// must be empty, because Dictionary.Add rejects a repeated term.
        /// </summary>
        private void GetAppropriateBuffers(PhaseLocalizedStandard measureType)
        {
            try
            {
                // Measuring PhaseLocalized Switched 1 port uses the selected port pair.

                if (this.PhaseLocalizedType == PhaseLocalizedNtwkExtractionType.Switched1Port)
                {
                    //we have a fully qualified S2P forward and reverse buffer, need to get specific measurements
                    S2PPortEnum ports = Parent.ConvertTransmissionToS2PPort(Parent.PhaseLocalizedTypeD.SelectedPort);
                    //we need to loop through the S-parameters and get the appropriate buffers
                    IDictionary<int, SparamSXPEnum> dict = new Dictionary<int, SparamSXPEnum>();

                    //see ConvertTransmissionToS2PPort()
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        // With the external-ports test set on, the selected port pair decides
                        // which four terms are read. A pair not listed here leaves dict empty, so
                        // nothing is stored for this standard.
                        switch (ports)
                        {
                            case S2PPortEnum.PAPB:
                            {
                                dict.Add(0, SparamSXPEnum.s11_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s21_N);            // S21 - forward transmission
                                dict.Add(2, SparamSXPEnum.s12_N);            // S12 - reverse transmission
                                dict.Add(3, SparamSXPEnum.s22_N);            // S22 - forward isolation
                                break; 
                            }

                            case S2PPortEnum.PAPBPCPD:
                            {
                                dict.Add(0, SparamSXPEnum.s11_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s13_N);            // S31 - forward transmission
                                dict.Add(2, SparamSXPEnum.s31_N);            // S13 - reverse transmission
                                dict.Add(3, SparamSXPEnum.s33_N);            // S33 - forward isolation
                                break;
                            }
                            case S2PPortEnum.PAPBPCPR2:
                            {
                                dict.Add(0, SparamSXPEnum.s11_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s1R2_N);           // S31 - forward transmission
                                dict.Add(2, SparamSXPEnum.sR21_N);           // S13 - reverse transmission
                                dict.Add(3, SparamSXPEnum.sR2R2_N);          // S33 - forward isolation  
                                break;
                            }
                            case S2PPortEnum.PCPDPAPB:
                            {
                                dict.Add(0, SparamSXPEnum.s22_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s23_N);            // S21 - forward transmission
                                dict.Add(2, SparamSXPEnum.s32_N);            // S12 - reverse transmission
                                dict.Add(3, SparamSXPEnum.s33_N);            // S22 - reverse reflection
                                break;
                            }
                            case S2PPortEnum.PCPDPCPR2:
                            {
                                dict.Add(0, SparamSXPEnum.s22_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s2R2_N);           // S21 - forward transmission
                                dict.Add(2, SparamSXPEnum.sR22_N);           // S12 - reverse transmission
                                dict.Add(3, SparamSXPEnum.sR2R2_N);          // S22 - reverse reflection
                                break;
                            }
                            case S2PPortEnum.PR2PR3PAPB:
                            {
                                dict.Add(0, SparamSXPEnum.s33_N);            // S11 - forward reflection
                                dict.Add(1, SparamSXPEnum.s3R2_N);           // S21 - forward transmssion
                                dict.Add(2, SparamSXPEnum.sR23_N);           // S12 - reverse transmission
                                dict.Add(3, SparamSXPEnum.sR2R2_N);          // S22 - reverse reflection
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without the external test set, the four terms of the first port pair are
                        // read in forward-reflection, forward, reverse and second-port order.
                        dict.Add(0, SparamSXPEnum.s11_N);            // S11 - forward reflection
                        dict.Add(1, SparamSXPEnum.s21_N);            // S21 - forward transmission
                        dict.Add(2, SparamSXPEnum.s12_N);            // S12 - reverse transmission
                        dict.Add(3, SparamSXPEnum.s22_N);            // S22 - forward isolation
                    }


                    // The live data collection is indexed by the post-process parameter that the
                    // parent maps each term to.
                    ISparamDataCollection data = this.commRFCalParamAccess.ChannelComponents.SparamData;

                    foreach (KeyValuePair<int, SparamSXPEnum> kvp in dict)
                    {
                        //we have a fully qualified buffer of 201x4
                        List<FloatComplex> buffer = data[Parent.GetAppropriatePostProcessParam(kvp.Value)].DataBuffer;
                        // Copying into a new list keeps the stored data fixed when the live buffer
                        // changes on the next sweep.
                        List<FloatComplex> newBuffer = new List<FloatComplex>(buffer);


                        // The stored key is the matching two-port term for the port pair, as given
                        // by the parent, not the four-port term that was read.
                        measuredData[measureType].Add( Parent.GetAppropriateCorrespS2PTerms(kvp.Value, ports), newBuffer);
                    }
                }
                else
                {
                    // Every other extraction type stores all sixteen terms of a four-port set,
                    // each under its own term as the key.
                    IDictionary<int, SparamSXPEnum> dict = new Dictionary<int, SparamSXPEnum>();
                    dict.Add(0, SparamSXPEnum.s11_N);      //S11
                    dict.Add(1, SparamSXPEnum.s12_N);      //S12
                    dict.Add(2, SparamSXPEnum.s31_N);      //S31
                    dict.Add(3, SparamSXPEnum.sR21_N);     //S41
                    dict.Add(4, SparamSXPEnum.s21_N);      //S21
                    dict.Add(5, SparamSXPEnum.s22_N);      //S22
                    dict.Add(6, SparamSXPEnum.s32_N);      //S32
                    dict.Add(7, SparamSXPEnum.sR22_N);     //S42
                    dict.Add(8, SparamSXPEnum.s13_N);      //S13
                    dict.Add(9, SparamSXPEnum.s23_N);      //S23
                    dict.Add(10, SparamSXPEnum.s33_N);     //S33
                    dict.Add(11, SparamSXPEnum.sR23_N);    //S43
                    dict.Add(12, SparamSXPEnum.s1R2_N);    //S14
                    dict.Add(13, SparamSXPEnum.s2R2_N);    //S24
                    dict.Add(14, SparamSXPEnum.s3R2_N);    //S34
                    dict.Add(15, SparamSXPEnum.sR2R2_N);   //S44

                    ISparamDataCollection data = this.commRFCalParamAccess.ChannelComponents.SparamData;
                    foreach (KeyValuePair<int, SparamSXPEnum> kvp in dict)
                    {
                        //we have a fully qualified buffer of 201x4
                        List<FloatComplex> buffer = data[Parent.GetAppropriatePostProcessParam(kvp.Value)].DataBuffer;
                        List<FloatComplex> newBuffer = new List<FloatComplex>(buffer);
                        // Here the key is the term that was read, unlike the Switched1Port branch,
                        // which re-keys to two-port terms.
                        measuredData[measureType].Add(kvp.Value, newBuffer);

                    }
                }

            }
            catch (Exception e)
            {
                // A missing slot or a repeated term ends the copy here; terms already added stay
                // in measuredData, and the caller still goes on to mark the measurement complete.
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetAppropriateBuffers in PhaseLocalizedNetworks", e);
            }

        }
  
        /// <summary>
        /// Captures the buffers for lastMeasurement, then marks it done. Any standard that is not
        /// measurement1ToMake marks the second flag.
        /// </summary>
        public void SetMeasurementComplete()
        {
            GetAppropriateBuffers(this.lastMeasurement);

            // When both slots hold the same standard, only the first flag is set.
            if (this.lastMeasurement == this.measurement1ToMake)
            {
                this.measurement1Complete = true;
            }
            else
            {
                this.measurement2Complete = true;
            }

            // Listeners are told which standard finished, after its data has been stored.
            if (this.nt != null)
            {
                this.nt(this, new ThreeParamEventArgs<PhaseLocalizedStandard>(this.lastMeasurement));
            }

        }

        /// <summary>
        /// Used to prepare a phaseLocalized measurement for making
        /// </summary>
        public void CreateMeasureData()
        {
            // Makes sure measuredData has an empty inner dictionary for lastMeasurement, so it has
            // to run after Measure and before SetMeasurementComplete.
            try
            {
                if (this.measuredData == null)
                {
                    this.measuredData = new Dictionary<PhaseLocalizedStandard, IDictionary<SparamSXPEnum, List<FloatComplex>>>();
                }

                // A first capture of a standard adds its slot.
                if (!this.measuredData.ContainsKey(this.lastMeasurement))
                {
                    this.measuredData.Add(this.lastMeasurement, new Dictionary<SparamSXPEnum, List<FloatComplex>>());
                }
                else
                {
                    // A repeat capture empties the old slot, so GetAppropriateBuffers can add the
                    // same terms again.
                    this.measuredData[this.lastMeasurement].Clear();
                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in CreateMeasureData in PhaseLocalizedNetworks", e);                
            }
        }

        /// <summary>
        /// Takes in a PhaseLocalizedStandard to make the phaseLocalized measurement
        /// </summary>
        /// <param name="measurementType"></param>
        public NtwkExtractionStatus Measure(PhaseLocalizedStandard measurementType)
        {

            // This local ns hides the event field of the same name within this method, and it
            // carries the status that is returned.
            NtwkExtractionStatus ns = NtwkExtractionStatus.PhaseLocalizedMeasurementStarted;

            //ensure measurement is a possible measurement
            if ((measurementType != this.measurement1ToMake) &&
                    (measurementType != this.measurement2ToMake))
            {
                // Only the one or two standards chosen by UpdateMeasurementsNeeded can be
                // measured; for example, under ThruNet, asking for Open returns this status.
                ns = NtwkExtractionStatus.PhaseLocalizedInvalidMeasurementType;
                return ns;
            }
            // Recorded before validation, so a failed validation still leaves this standard as
            // lastMeasurement.
            this.lastMeasurement = measurementType;

           // Each type asks the parent to validate its own port or dominant-path selection; only
           // Success lets the measurement go on.
           switch (this.PhaseLocalizedType)
           {
                case PhaseLocalizedNtwkExtractionType.Switched1Port:
                    ns = this.Parent.HandleTypeDMeasurementValidation(this.Parent.PhaseLocalizedTypeD.SelectedPort, true);
                    break;
                case PhaseLocalizedNtwkExtractionType.UnSwitched:
                    ns = this.Parent.HandleTypeFMeasurementValidation(this.Parent.ConvertPhaseLocalizedDominatePath(this.Parent.PhaseLocalizedTypeF.DominantPath), true);
                    break;
                case PhaseLocalizedNtwkExtractionType.MixedMode:
                    ns = this.Parent.HandleTypeGMeasurementValidation(this.Parent.ConvertPhaseLocalizedDominatePath(this.Parent.PhaseLocalizedTypeG.DominantPath), true, false);
                    break;
                default:
                    ns = NtwkExtractionStatus.UnknownError;
                    break;
            }
           
            // Any status other than Success from the parent is returned unchanged, and no
            // preparation takes place.
            if (ns != NtwkExtractionStatus.Success)
            {
                return ns;
            }


            // Hands this instance to the parent so it can set up the sweep.
            PrepareForMeasurement(this);

            // Success from validation is turned back into the started status for the caller.
            ns = NtwkExtractionStatus.PhaseLocalizedMeasurementStarted;

            return ns;
        }

        /// <summary>
        /// True once every needed standard is captured. With Thru and None, the first flag alone
        /// decides. With Open and Short, both flags must be set; with only the first set, it
        /// returns false.
        /// </summary>
        public bool IsNeededMeasurementMade()
        {
            bool ret = true;

            if (this.measurement1Complete == false)
            {
                ret = false;
            }
            else if (!(this.measurement2ToMake == PhaseLocalizedStandard.None))
            {
                if (this.measurement2Complete == false)
                {
                    ret = false;
                }
            }            

            return ret;
        }

        public IDictionary<PhaseLocalizedStandard, IDictionary<SparamSXPEnum, List<FloatComplex>>> MeasuredData
        {
            get
            {
                return this.measuredData;
            }
        }

        /// <summary>
        /// Set by UpdateMeasurementsNeeded, or directly; each set raises ChangeParamStatusEvent.
        /// </summary>
        public PhaseLocalizedStandard Measurement1ToMake
        {
            get
            {
                return this.measurement1ToMake;
            }
            set
            {
                this.measurement1ToMake = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// None means a single standard is enough.
        /// </summary>
        public PhaseLocalizedStandard Measurement2ToMake
        {
            get
            {
                return this.measurement2ToMake;
            }
            set
            {
                this.measurement2ToMake = value;

                FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Resets both completion flags but keeps the captured data.
        /// </summary>
        public void ClearMeasurementFlags()
        {
            this.measurement1Complete = measurement2Complete = false;
        }

        /// <summary>
        /// Reports the flag of the slot that matches the standard, checking the first slot first. A
        /// standard in neither slot reports false.
        /// </summary>
        public bool IsMeasured(PhaseLocalizedStandard measurementType)
        {
            bool retVal = false;

            if (measurementType == this.measurement1ToMake)
            {
                retVal = this.measurement1Complete;
            }
            else if (measurementType == this.measurement2ToMake)
            {
                retVal = this.measurement2Complete;
            }

            return retVal;
        }

        /// <summary>
        /// Picks the standards to measure. ThruNet needs Thru only. ThruAndReflectTogether needs
        /// Thru plus Open or Short. Reflect-only types need Open, Short or both, as the reflect
        /// standard says.
        /// </summary>
        public void UpdateMeasurementsNeeded()
        {
            switch (this.MeasurementType)
            {
                case PhaseLocalizedMeasurementType.ThruNet:
                    {
                    Measurement1ToMake = PhaseLocalizedStandard.Thru;
                    Measurement2ToMake = PhaseLocalizedStandard.None;
                    }
                    break;
                // Only an Open reflect standard pairs Open with Thru; every other reflect
                // standard, OpenShort included, pairs Short with Thru.
                case PhaseLocalizedMeasurementType.ThruAndReflectTogether:
                    switch (Reflect.ReflectStandard)
                    {
                        case PhaseLocalizedReflectStandard.Open:
                            Measurement1ToMake = PhaseLocalizedStandard.Thru;
                            Measurement2ToMake = PhaseLocalizedStandard.Open;
                            break;
                        default:
                            Measurement1ToMake = PhaseLocalizedStandard.Thru;
                            Measurement2ToMake = PhaseLocalizedStandard.Short;
                            break;
                    }
                    break;
                // Any measurement type not matched above also lands here.
                case PhaseLocalizedMeasurementType.ReflectStandards:
                default:
                    switch (Reflect.ReflectStandard)
                    {
                        case PhaseLocalizedReflectStandard.OpenShort:
                            Measurement1ToMake = PhaseLocalizedStandard.Open;
                            Measurement2ToMake = PhaseLocalizedStandard.Short;
                            break;
                        case PhaseLocalizedReflectStandard.Open:
                            Measurement1ToMake = PhaseLocalizedStandard.Open;
                            Measurement2ToMake = PhaseLocalizedStandard.None;
                            break;
                        case PhaseLocalizedReflectStandard.Short:
                            Measurement1ToMake = PhaseLocalizedStandard.Short;
                            Measurement2ToMake = PhaseLocalizedStandard.None;
                            break;
                        // A reflect standard not listed above measures both Open and Short.
                        default:
                            Measurement1ToMake = PhaseLocalizedStandard.Open;
                            Measurement2ToMake = PhaseLocalizedStandard.Short;
                            break;

                    }
                    break;
            }            
        }

        /// <summary>
        /// Kept for the interface; buffers are prepared in CreateMeasureData and filled in
        /// GetAppropriateBuffers.
        /// </summary>
        public void InitializeBuffer()
        {
            //don't have to do anything here since when gathering the data, all this stuff is taken care already in New style networks;
        }
        /// <summary>
        /// The argument is not used; this instance is what gets passed to the parent.
        /// </summary>
        public void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self)
        {
            this.Parent.PrepareForMeasurement(this);
        }

        /// <summary>
        /// Returns the live list, so callers can change the entries that are serialized and copied.
        /// </summary>
        public List<string> SnPFilePaths
        {
            get
            {
                return snpFilePaths;
            }
        }

        /// <summary>
        /// Stored, serialized, copied and reset, but setting it raises no event.
        /// </summary>
        public bool QuickExtract
        {
            get
            {
                return quickExtract;
            }
            set
            {
                quickExtract = value;
            }
        }

        /// <summary>
        /// Returns the live delay map that GetObjectData writes, so changes made through it skip
        /// CreateEstimatedDelays and the change event.
        /// </summary>
        public IDictionary<uint, double> EstimatedFixtureDelayCol
        {
            get { return estimatedDelays; }
        }


        #endregion Public methods

        #region IINetworkExtractionTypeCommon Members

        /// <summary>
        /// Public entry point that drops the captured data and resets the measurement state.
        /// </summary>
        public void ClearMeasurements()
        {
            ClearMeasuredData();
        }

        #endregion

        #region Private methods
        /// <summary>
        /// ClearMeasuredData - Clears out the measured data of each measurement.            
        /// </summary>
        private void ClearMeasuredData()
        {
            // Empties each standard's captured data, then clears the two measurement-state flags
            // on the common structures and both completion flags.
            try
            {
                // With no data ever captured, it returns before touching the common flags or the
                // completion flags.
                if (this.measuredData == null)
                {
                    return;
                }

                // Each inner dictionary is emptied, but the standard keys stay, so
                // CreateMeasureData reuses the slots on the next capture.
                foreach (KeyValuePair<PhaseLocalizedStandard, IDictionary<SparamSXPEnum, List<FloatComplex>>> skvp in this.measuredData)
                {
                    IDictionary<SparamSXPEnum, List<FloatComplex>> temp = skvp.Value;
                    temp.Clear();
                }

                this.CommonRFStructures.InNetworkExtractionMeasurementState = false;
                this.CommonRFStructures.NetworkExtractionMeasurementInitiated = false;
                // Completion flags are cleared last, so IsNeededMeasurementMade reports false
                // until new captures finish.
                this.ClearMeasurementFlags();

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in ClearMeasuredData of PhaseLocalizedNetworks.", e);
            }
        }

        /// <summary>
        /// Null unless the type is MixedMode; setting it raises no event and does not change the
        /// type.
        /// </summary>
        public IPhaseLocalizedMixedMode MixedModeSetup
        {
            get { return mixedModeSetup; }
            set { mixedModeSetup = value; }
        }
        #endregion Private methods

        #region events

        /// <summary>
        /// Subscriptions retry until CompareExchange installs the combined delegate over the value
        /// read, so concurrent adds and removes are not lost.
        /// </summary>
        public event EventHandler ChangeParamStatusEvent
        {
            add
            {
                EventHandler tempHandler = this.ns;
                EventHandler compareHandler;

                do
                {
                    // Save a copy of the current event handler
                    compareHandler = tempHandler;

                    // Add our event handler to the current event handler
                    EventHandler newHandler = (EventHandler)Delegate.Combine(compareHandler, value);

                    // Attempt to replace the current event handler with our modified one.  If tempHandler and
                    // compareHandler differ then someone else just accessed the event and modified its value.
                    tempHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ns, newHandler, compareHandler);
                }
                while (tempHandler != compareHandler);
            }
            remove
            {
                EventHandler tempHandler = this.ns;
                EventHandler compareHandler;

                do
                {
                    // Save a copy of the current event handler value
                    compareHandler = tempHandler;

                    // Remove our event handler from the current event handler
                    EventHandler newHandler = (EventHandler)Delegate.Remove(compareHandler, value);

                    // Attempt to replace the current event handler with our modified one.  If tempHandler and
                    // compareHandler differ then someone else just accessed the event and modified its value.
                    tempHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ns, newHandler, compareHandler);
                }
                while (tempHandler != compareHandler);
            }

        }

        /// <summary>
        /// Same retry pattern for the per-standard completion event that SetMeasurementComplete
        /// raises.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> MeasurementStatusEvent
        {
            add
            {
                EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> tempHandler = this.nt;
                EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> compareHandler;

                do
                {
                    // Save a copy of the current event handler
                    compareHandler = tempHandler;

                    // Add our event handler to the current event handler
                     EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> newHandler = (EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>)Delegate.Combine(compareHandler, value);

                    // Attempt to replace the current event handler with our modified one.  If tempHandler and
                    // compareHandler differ then someone else just accessed the event and modified its value.
                    tempHandler = System.Threading.Interlocked.
                        CompareExchange<EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>>(ref this.nt, newHandler, compareHandler);
                }
                while (tempHandler != compareHandler);
            }
            remove
            {
                EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> tempHandler = this.nt;
                EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> compareHandler;

                do
                {
                    // Save a copy of the current event handler value
                    compareHandler = tempHandler;

                    // Remove our event handler from the current event handler
                    EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>> newHandler = (EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>)Delegate.Remove(compareHandler, value);

                    // Attempt to replace the current event handler with our modified one.  If tempHandler and
                    // compareHandler differ then someone else just accessed the event and modified its value.
                    tempHandler = System.Threading.Interlocked.
                        CompareExchange<EventHandler<ThreeParamEventArgs<PhaseLocalizedStandard>>>(ref this.nt, newHandler, compareHandler);
                }
                while (tempHandler != compareHandler);
            }

        }

        #endregion events
    }
}
