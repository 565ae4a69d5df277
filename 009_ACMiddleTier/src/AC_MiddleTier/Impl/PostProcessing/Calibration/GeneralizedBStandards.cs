/*
 * Holds the setup of one numbered calibration standard slot: the selected standard kind, the load,
 * open, short and one-port models, and buffers for the data measured on it. The constructor picks
 * the default kind from the slot key and builds all four models and a single measured-data buffer.
 * The per-table buffer dictionary is built only when CreateMultiStandardMeasuredData is called.
 * Serialization stores the kind, the four models and the key, but not the buffers or the measured
 * flag. A deserialized instance therefore starts unmeasured with null buffers until the Create
 * methods run, and SetToDefault and InitializeFromClone reset the models in place and zero the
 * point counts of any existing buffers.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class GeneralizedBStandards : IGeneralizedBStandards, ISerializable
    {
        #region Private Fields
        /// <summary>
        /// Standard kind in use; it starts from AssignDefaultStandardType and can be changed
        /// through TypeSelected or copied from a clone.
        /// </summary>
        GeneralizedBStandardType typeSelected;
        /// <summary>
        /// Every clear and reset path in this class sets this false; nothing here sets it true,
        /// which is left to the internal IsMeasured setter.
        /// </summary>
        bool isMeasured;
        IGeneralizedBLoadModel loadModel;
        IGeneralizedBStandardModel openModel;
        IGeneralizedBStandardModel shortModel;
        IGeneralizedBS1PModel s1pModel;
        /// <summary>
        /// Slot number of this standard; it fixes the default kind and is serialized, but
        /// InitializeFromClone leaves it unchanged.
        /// </summary>
        private readonly GeneralizedBStandardNumKey key;
        private IRatioData measuredData;
        /// <summary>
        /// Per-table buffers, null until CreateMultiStandardMeasuredData runs; the clear and reset
        /// methods skip it while it is null.
        /// </summary>
        private IDictionary<SparamTableEnum, IRatioData> multiStandardMeasureData;
        #endregion Private Fields

        #region Public Constructors
        public GeneralizedBStandards(GeneralizedBStandardNumKey key)
        {
            this.key = key;

            // The key is assigned just above so the default kind can be looked up from it; for a
            // key other than the three handled ones typeSelected keeps its enum default.
            this.AssignDefaultStandardType();
            this.isMeasured = false;
            this.loadModel = new GeneralizedBLoadModel();
            this.openModel = new GeneralizedBOpenShortModel(GeneralizedBStandardType.OPEN);
            this.shortModel = new GeneralizedBOpenShortModel(GeneralizedBStandardType.SHORT);
            this.s1pModel = new GeneralizedBS1PModel();
            // Only the single buffer is made here; the multi-standard dictionary stays null.
            this.CreateMeasuredData();
        }
        #endregion Pulic Constructors

        #region Internal Methods
        internal void CreateMeasuredData()
        {
            // The guard makes repeated calls harmless: a second call keeps the existing buffer and
            // its data instead of replacing it.
            if (null == this.measuredData)
            {
                MeasuredData = new RatioData(0);
            }
        }

        /// <summary>
        /// When no buffer exists yet, only the measured flag is reset.
        /// </summary>
        internal void ClearDataBuffer()
        {
            if (null != this.measuredData)
            {
                this.measuredData.ClearDataBuffer();
            }
            this.isMeasured = false;
        }

        internal void CreateMultiStandardMeasuredData()
        {
            // Built once; later calls leave the existing buffers and their contents untouched.
            if (this.multiStandardMeasureData == null)
            {
                this.multiStandardMeasureData = new Dictionary<SparamTableEnum, IRatioData>();
                RatioData ratioData;
                // Adds one fresh RatioData per value of the enumeration iterated here, so every
                // key is present before the clear and reset loops walk the dictionary.
                foreach (SparamTableEnum sparamTableEnum in Enum.GetValues(typeof(SparamCTableEnum)))
                {
                    ratioData = new RatioData();
                    this.multiStandardMeasureData.Add(sparamTableEnum, ratioData);
                }
            }
        }

        internal void ClearMultiStandardDataBuffer()
        {
            if (this.multiStandardMeasureData != null)
            {
                RatioData ratioData;
                foreach (var keyValuePair in this.multiStandardMeasureData)
                {
                    // The cast expects the concrete RatioData stored by
                    // CreateMultiStandardMeasuredData; a different IRatioData placed through
                    // MultiStandardMeasureData would throw here.
                    ratioData = (RatioData)keyValuePair.Value;
                    ratioData.ClearDataBuffer();
                }
            }
            this.isMeasured = false;
        }
        #endregion Internal Methods

        #region Serialization and Deserialization
        /// <summary>
        /// Reads entries by name in any order and ignores unknown names; a missing entry leaves its
        /// field at the default, so a stream without S1PModel gives a null s1pModel.
        /// </summary>
        protected GeneralizedBStandards(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry entry;
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "TypeSelected":
                            this.typeSelected = (GeneralizedBStandardType)entry.Value;
                            break;
                        case "LoadModel":
                            this.loadModel = (IGeneralizedBLoadModel)entry.Value;
                            break;
                        case "ShortModel":
                            this.shortModel = (IGeneralizedBStandardModel)entry.Value;
                            break;
                        case "OpenModel":
                            this.openModel = (IGeneralizedBStandardModel)entry.Value;
                            break;
                        case "S1PModel":
                            this.s1pModel = (IGeneralizedBS1PModel)entry.Value;
                            break;
                        case "Key":
                            this.key = (GeneralizedBStandardNumKey)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in Serialization of GeneralizedBStandards.", e);
                // Rethrows after logging, so one bad entry fails the whole deserialization instead
                // of yielding a half-filled object.
                throw;
            }
        }

        /// <summary>
        /// Writes the same six names the deserializing constructor switches on; renaming one side
        /// without the other loses that value on load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("TypeSelected", this.typeSelected);
                info.AddValue("LoadModel", this.loadModel);
                info.AddValue("ShortModel", this.shortModel);
                info.AddValue("OpenModel", this.openModel);
                info.AddValue("S1PModel", this.s1pModel);
                info.AddValue("Key", this.key);

            }
            catch (Exception e)
            {
                // Errors here are logged and not rethrown, so the caller keeps whatever values
                // were added before the failure.
                MtELWrapper.WriteErrorToEventLog(
                    "Error in GetObjectData of GeneralizedBStandards", e);
            }
        }
        /// <summary>
        /// Copies the kind and model settings of clone into the existing model objects instead of
        /// replacing them, and does not copy the key. A null clone falls back to SetToDefault.
        /// </summary>
        internal void InitializeFromClone(IGeneralizedBStandards clone)
        {
            try
            {
                if (clone != null)
                {
                    this.typeSelected = clone.TypeSelected;
                    ((GeneralizedBS1PModel)this.s1pModel).InitializeFromClone(clone.S1PModel);
                    ((GeneralizedBLoadModel)this.loadModel).InitializeFromClone(clone.LoadModel);
                    ((GeneralizedBOpenShortModel)this.openModel).InitializeFromClone(clone.OpenModel);
                    ((GeneralizedBOpenShortModel)this.shortModel).InitializeFromClone(clone.ShortModel);
                    // The buffers are kept and only their point counts are zeroed; the flag below
                    // then marks the standard unmeasured.
                    if (null != this.measuredData)
                    {
                        this.measuredData.NumPoints = 0;
                    }

                    if (this.multiStandardMeasureData != null)
                    {
                        RatioData ratioData;
                        foreach (var keyValuePair in this.multiStandardMeasureData)
                        {
                            ratioData = (RatioData)keyValuePair.Value;
                            ratioData.NumPoints = 0;
                        }
                    }
                    this.isMeasured = false;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, for example an InvalidCastException from
                // a model that is not the expected concrete class, and the steps done before it
                // stay applied.
                MtELWrapper.WriteErrorToEventLog(
                    "Error in InitializeFromClone of GeneralizedBStandards", e);
            }
        }

        /// <summary>
        /// Same reset pattern as InitializeFromClone, but to defaults; the kind is derived from the
        /// key again, so STANDARD_2 returns to SHORT.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.AssignDefaultStandardType();
                ((GeneralizedBS1PModel)this.s1pModel).SetToDefault();
                ((GeneralizedBLoadModel)this.loadModel).SetToDefault();
                ((GeneralizedBOpenShortModel)this.openModel).SetToDefault();
                ((GeneralizedBOpenShortModel)this.shortModel).SetToDefault();
                if (null != this.measuredData)
                {
                    this.measuredData.NumPoints = 0;
                }

                if (this.multiStandardMeasureData != null)
                {
                    RatioData ratioData;
                    foreach (var keyValuePair in this.multiStandardMeasureData)
                    {
                        ratioData = (RatioData)keyValuePair.Value;
                        ratioData.NumPoints = 0;
                    }
                }

                this.isMeasured = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in SetToDefault of GeneralizedBStandards", e);
            }
        }
        /// <summary>
        /// Maps slot 1 to OPEN, slot 2 to SHORT and slot 3 to S1P; any other key leaves
        /// typeSelected as it was.
        /// </summary>
        private void AssignDefaultStandardType()
        {
            switch (this.key)
            {
                case GeneralizedBStandardNumKey.STANDARD_1: this.typeSelected = GeneralizedBStandardType.OPEN; break;
                case GeneralizedBStandardNumKey.STANDARD_2: this.typeSelected = GeneralizedBStandardType.SHORT; break;
                case GeneralizedBStandardNumKey.STANDARD_3: this.typeSelected = GeneralizedBStandardType.S1P; break;
                default: break;
            }
        }
        #endregion Serialization and Deserialization

        #region Public Properties
        public GeneralizedBStandardType TypeSelected
        {
            get { return this.typeSelected; }
            set { this.typeSelected = value; }
        }

        /// <summary>
        /// Any caller can read this, but only code in this assembly can set it.
        /// </summary>
        public bool IsMeasured
        {
            get { return this.isMeasured; }
            internal set { this.isMeasured = value; }
        }

        public IGeneralizedBLoadModel LoadModel
        {
            get { return this.loadModel; }
            internal set { this.loadModel = value; }
        }

        public IGeneralizedBStandardModel ShortModel
        {
            get { return this.shortModel; }
            internal set { this.shortModel = value; }
        }

        public IGeneralizedBStandardModel OpenModel
        {
            get { return this.openModel; }
            internal set { this.openModel = value; }
        }

        public IGeneralizedBS1PModel S1PModel
        {
            get { return this.s1pModel; }
            internal set { this.s1pModel = value; }
        }

        internal IRatioData MeasuredData
        {
            get { return this.measuredData; }

            set { this.measuredData = value; }
        }

        internal IDictionary<SparamTableEnum, IRatioData> MultiStandardMeasureData
        {
            get { return this.multiStandardMeasureData; }

            set { this.multiStandardMeasureData = value; }
        }
        #endregion Public Properties
    }
}
