/*
 * Holds the on/off switch and pattern choice for mixed mode of a phase-localized network set, and
 * tells the owning PhaseLocalizedNetworks when either one changes. Values arrive one of three
 * ways: the public constructor applies defaults, the serialization constructor reads the two named
 * entries written by GetObjectData, and InitializeFromClone copies from another instance. The
 * parent reference is used by the setters, which raise the parent's change event only when a
 * parent is attached.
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
    internal class PhaseLocalizedMixedMode : IPhaseLocalizedMixedMode, ISerializable
    {
        #region Private Members

        bool enableMixedMode;
        PhaseLocalizedNetworks parent;

        /// <summary>
        /// This initializer matches SetToDefault. It also applies after deserialization when the
        /// Pattern entry is missing, because field initializers run in the serialization
        /// constructor too.
        /// </summary>
        MixedModePattern pattern = MixedModePattern.MM_TTTR; 

        #endregion

        #region Public Properties

        protected PhaseLocalizedNetworks Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        #endregion

        
        #region Public Methods

        public PhaseLocalizedMixedMode(PhaseLocalizedNetworks p)
        {
            try
            {
                parent = p;
                this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedMixedMode.", ex);
            }
        }

        /// <summary>
        /// Only the two named entries are read: unknown names are ignored and a missing one keeps
        /// its initializer value. The parent is not serialized, so it stays null until
        /// AssignTypeAndParent supplies it, and the setters raise no events until then.
        /// </summary>
        protected PhaseLocalizedMixedMode(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                    switch (se.Name)
                    {
                        case "EnabledMixedMode": enableMixedMode = (bool)se.Value; break;
                        case "Pattern": pattern = (MixedModePattern)se.Value; break;
                        default: break;
                    }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedMixedMode", ex);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These names must match the case labels in the serialization constructor, or the
                // value is not restored on reload.
                info.AddValue("EnabledMixedMode", this.enableMixedMode);
                info.AddValue("Pattern", this.pattern);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedMixedMode", ex);
            }
        }

        internal void InitializeFromClone(IPhaseLocalizedMixedMode clone)
        {
            try
            {
                // A null clone resets to defaults instead of leaving the old values in place.
                // Fields are written directly, so copying raises no change event, unlike assigning
                // through the properties.
                if (clone != null)
                {
                    this.enableMixedMode = clone.EnableMixedMode;
                    this.pattern         = clone.Pattern;
                }
                else
                    this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedMixedMode", ex);
            }
        }

        internal void SetToDefault()
        {
            try
            {
                this.enableMixedMode  = false;
                this.pattern          = MixedModePattern.MM_TTTR;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedMixedMode", ex);
            }
        }

        #endregion

        #region IPhaseLocalizedMixedMode Members

        /// <summary>
        /// Only swaps the parent reference; no event is raised and the stored values are untouched.
        /// </summary>
        internal void AssignTypeAndParent(PhaseLocalizedNetworks p)
        {
            parent = p;
        }

        public bool EnableMixedMode
        {
            get { return enableMixedMode; }
            set
            { 
                // The field is updated before the event, so anything reading the property during
                // notification sees the new value.
                enableMixedMode = value;
                if (parent != null)
                    parent.FireChangeParamStatusEvent();
            }
        }

        public MixedModePattern Pattern
        {
            get { return pattern; }
            set 
            { 
                pattern = value;
                if (parent != null)
                    parent.FireChangeParamStatusEvent();
            }
        }

        #endregion
    }
}
