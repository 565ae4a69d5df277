/*
 * Holds the settings of a thru calibration measurement: the base standard parameters plus
 * line/thru extraction settings and a weight clamped to the range 0 to 1. It extends
 * PhaseLocalizedStandardParams, and the construction, serialization, cloning and defaulting steps
 * here run the base step before their own. A second constructor builds a parentless thru
 * measurement from any IPhaseLocalizedStandard, copying only the base values.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class PhaseLocalizedThruMeasurement : PhaseLocalizedStandardParams, IPhaseLocalizedThruMeasurement
    {
        #region Private Members

        /// <summary>
        /// Set only by the first constructor; the copy constructor and deserialization leave it at
        /// the enum's zero value.
        /// </summary>
        readonly PhaseLocalizedNtwkExtractionType extractionType;
        INtwkExtractionLineThruInfo thruSettings;
        /// <summary>
        /// This initializer also applies when deserialized data lacks ThruWeight, because field
        /// initializers run in the serialization constructor.
        /// </summary>
        double weight = 1.0;

        #endregion

        #region Public Properties

        PhaseLocalizedNtwkExtractionType ExtractionType
        {
            get { return this.extractionType; }
        }

        #endregion

        #region Public Methods

        public PhaseLocalizedThruMeasurement(PhaseLocalizedNetworks p,
                                             PhaseLocalizedMeasurementType t,
                                             PhaseLocalizedNtwkExtractionType type)
            : base(p, t)
        {
            try
            {
                this.extractionType = type;
                this.thruSettings   = new NtwkExtractionLineThruSetting();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedThruMeasurement.", ex);
            }
        }

        /// <summary>
        /// If clone is null, the base copy calls the virtual SetToDefault, which reaches this
        /// class's override. thruSettings is still null at that point, so a default one is created
        /// and weight becomes 1. The next line then replaces thruSettings with another new default.
        /// </summary>
        public PhaseLocalizedThruMeasurement(IPhaseLocalizedStandard clone)
            : base(PhaseLocalizedMeasurementType.calTHRU)
        {
            try
            {
                base.InitializeFromClone(clone);
				this.thruSettings = new NtwkExtractionLineThruSetting();
            }
            catch (Exception ex)
            { 
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedThruMeasurement.", ex);
            }
		}

        /// <summary>
        /// Only the two thru-specific names are read here; the base constructor has already read
        /// the rest. If entries are missing, weight stays 1.0 and thruSettings stays null.
        /// </summary>
        protected PhaseLocalizedThruMeasurement(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                    switch (se.Name)
                    {
                        case "ThruSettings": thruSettings = (INtwkExtractionLineThruInfo)se.Value; break;
                        case "ThruWeight": weight = (double)se.Value; break;
                        default: break;
                    }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedThruMeasurement", ex);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("ThruSettings", thruSettings);
                info.AddValue("ThruWeight", weight);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedThruMeasurement", ex);
            }
        }

        internal void InitializeFromClone(IPhaseLocalizedThruMeasurement clone)
        {
            try
            {
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                    // Existing settings are refilled in place. When the field is null, a default
                    // instance is created and the clone's settings are not applied. Weight is
                    // copied directly, bypassing the clamp and the change event.
                    if (this.thruSettings != null)
                        ((NtwkExtractionLineThruSetting)this.thruSettings).InitializeFromClone(clone.LineSelectionSettings);
                    else
                        this.thruSettings = new NtwkExtractionLineThruSetting();
                    this.weight       = clone.Weight;
                }
                else
                    this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedThruMeasurement", ex);
            }
        }

        override internal void SetToDefault()
        {
            try
            {
                base.SetToDefault();
                if (this.thruSettings != null)
                    ((NtwkExtractionLineThruSetting)this.thruSettings).SetToDefault();
                else
                    this.thruSettings = new NtwkExtractionLineThruSetting();
                this.weight       = 1;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedThruMeasurement", ex);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Replacing the settings object raises no change event.
        /// </summary>
        public INtwkExtractionLineThruInfo LineSelectionSettings
        {
            get { return thruSettings; }
            set { thruSettings = value; }
        }

        public double Weight
        {
            get { return weight; }
            set
            { 
                // For example, 1.3 becomes 1, -0.2 becomes 0 and 0.5 is kept. A NaN passes both
                // checks and is stored unchanged.
                if (value > 1)
                    weight = 1;
                else if (value < 0)
                    weight = 0;
                else
                    weight = value;
                if (this.Parent != null)
                    this.Parent.FireChangeParamStatusEvent();
            }
        }

        #endregion
    }
}
