/*
 * Holds the settings of a reflect calibration measurement for phase-localized network extraction:
 * the port and control type to use, the reflect standard, per-port delays to the central fixture,
 * two sets of reflect extraction settings and a second set of standard parameters. It extends
 * PhaseLocalizedStandardParams, so magnitude, length, loss model and the parent link come from the
 * base, and the construction, serialization, cloning and defaulting steps here run the base step
 * first. Nested settings objects are refilled in place when they exist and recreated only when
 * null. Setters for port, control type and standard notify the parent; replacing the nested
 * objects does not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class PhaseLocalizedReflectMeasurement : PhaseLocalizedStandardParams, IPhaseLocalizedReflectMeasurement
    {
        #region Private Members

        PhaseLocalizedReflectStandard   reflectStandard;
        ReflectPortToUse                reflectPort;
        PhaseLocalizedReflectCtrlType   controlType;
        /// <summary>
        /// Keyed by port numbers 1 to 4; the constructor, cloning and defaulting touch exactly
        /// these keys.
        /// </summary>
        IDictionary<uint, double>       delayToCentralFixture;

        /// <summary>
        /// Set only by the public constructor and not serialized, so a deserialized instance holds
        /// the enum's zero value.
        /// </summary>
        readonly PhaseLocalizedNtwkExtractionType extractionType;
        INtwkExtractionReflectInfo      reflectSettings;
        INtwkExtractionReflectInfo      reflect2Settings;
        IPhaseLocalizedStandard         reflect2Params;
        #endregion

        #region Public Properties

        PhaseLocalizedNtwkExtractionType ExtractionType
        {
            get { return this.extractionType; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The base constructor does not apply defaults, so port, control type and standard start
        /// at their enums' zero values until SetToDefault or InitializeFromClone runs.
        /// </summary>
        public PhaseLocalizedReflectMeasurement(PhaseLocalizedNetworks p,
                                                PhaseLocalizedMeasurementType t,
                                                PhaseLocalizedNtwkExtractionType type)
            : base(p, t)
        {
            try
            {
                this.extractionType  = type;

                // Each of the four ports starts with a delay of 0, giving {1:0, 2:0, 3:0, 4:0}.
                this.delayToCentralFixture = new Dictionary<uint, double>();
                for (uint i = 1; i <= 4; i++)
                    this.delayToCentralFixture.Add(i, 0);;
                this.reflectSettings = new NtwkExtractionReflectSetting();
                this.reflect2Settings = new NtwkExtractionReflectSetting();
                // The second reflect parameters get this measurement's parent and type, so their
                // setters notify the same parent.
                this.reflect2Params   = new PhaseLocalizedStandardParams(p, t);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedReflectMeasurement.", ex);
            }
        }

        /// <summary>
        /// The base constructor has already read Magnitude, Length and LossModel from the same
        /// info; this loop picks out only the reflect-specific names. A failed cast ends the loop,
        /// is logged, and leaves the remaining fields unset. The nested objects and the dictionary
        /// are taken as deserialized, not rebuilt.
        /// </summary>
        protected PhaseLocalizedReflectMeasurement(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                    switch (se.Name)
                    {
                        case "ReflectPortToUse": this.reflectPort = (ReflectPortToUse)se.Value; break;
                        case "ControlType": this.controlType = (PhaseLocalizedReflectCtrlType)se.Value; break;
                        case "CentralFixtureDelay": this.delayToCentralFixture = (IDictionary<uint, double>)se.Value; break;
                        case "ReflectSetting": this.reflectSettings = (INtwkExtractionReflectInfo)se.Value; break;
                        case "Reflect2Setting": this.reflect2Settings = (INtwkExtractionReflectInfo)se.Value; break;
                        case "Reflect2Params": this.reflect2Params = (IPhaseLocalizedStandard)se.Value; break;
                        case "ReflectStandard": this.reflectStandard = (PhaseLocalizedReflectStandard)se.Value; break;
                        default: break;
                    }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedReflectMeasurement", ex);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base entries are added first; SerializationInfo rejects a repeated name, so
                // the keys here must differ from the base's keys.
                base.GetObjectData(info, context);
                info.AddValue("ReflectPortToUse", this.reflectPort);
                info.AddValue("ControlType", this.controlType);
                info.AddValue("CentralFixtureDelay", this.delayToCentralFixture);
                info.AddValue("ReflectSetting", this.reflectSettings);
                info.AddValue("Reflect2Setting", this.reflect2Settings);
                info.AddValue("Reflect2Params", this.reflect2Params);
                info.AddValue("ReflectStandard", this.reflectStandard);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedReflectMeasurement", ex);
            }
        }
        
        internal void InitializeFromClone(IPhaseLocalizedReflectMeasurement clone)
        {
            try
            {
                // A null clone resets everything through SetToDefault instead of copying.
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                    this.reflectPort = clone.ReflectPortToUse;
                    this.controlType = clone.ReflectCtrlType;
                    this.reflectStandard = clone.ReflectStandard;
                    // Copies the delays for ports 1 to 4 by key; keys beyond 4 are not copied. If
                    // the clone's dictionary lacks one of these keys, its indexer throws, the
                    // catch logs it, and the nested settings below are left uncopied.
                    if (clone.DelayToCentralFixture != null) 
                        for (uint i = 1; i <= 4; i++)
                            this.delayToCentralFixture[i] = clone.DelayToCentralFixture[i];
                    // An existing settings object is refilled in place, so other holders of the
                    // reference see the new values. If the field is null, a fresh default is
                    // created and the clone's settings are not applied.
                    if (this.reflectSettings != null)
                        ((NtwkExtractionReflectSetting)this.reflectSettings).InitializeFromClone(clone.ReflectSelectionSettings);
                    else
                        this.reflectSettings = new NtwkExtractionReflectSetting();
                    if (this.reflect2Settings != null)
                        ((NtwkExtractionReflectSetting)this.reflect2Settings).InitializeFromClone(clone.Reflect2SelectionSettings);
                    else
                        this.reflect2Settings = new NtwkExtractionReflectSetting();
                    // After copying, the nested parameters are pointed at this measurement's type
                    // and parent, so their setters notify the same owner. The fallback instance is
                    // built from the clone's type with no parent, so its setters raise no events.
                    if (this.reflect2Params != null)
                    {
                        ((PhaseLocalizedStandardParams)this.reflect2Params).InitializeFromClone(clone.Reflect2Params);
                        ((PhaseLocalizedStandardParams)this.reflect2Params).AssignTypeAndParent(this.Type, this.Parent);
                    }
                    else
                        this.reflect2Params = new PhaseLocalizedStandardParams(clone.Type);
                }
                else
                    this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedReflectMeasurement", ex);
            }
        }

        /// <summary>
        /// Runs the base defaults first (magnitude 1, length 0, loss model reset). Parent is read
        /// here without a null check; if it throws, the catch logs it and the remaining resets are
        /// skipped.
        /// </summary>
        override internal void SetToDefault()
        {
            try
            {
                base.SetToDefault();
                // Single-ended extraction defaults to the fixed reflect port; any other extraction
                // type uses all ports.
                if (this.Parent.PhaseLocalizedType == PhaseLocalizedNtwkExtractionType.SE)
                    this.reflectPort = ReflectPortToUse.FIXED_REFLECT;
                else
                    this.reflectPort = ReflectPortToUse.ALL_PORTS;
                this.controlType = PhaseLocalizedReflectCtrlType.OPEN;
                this.reflectStandard = PhaseLocalizedReflectStandard.REFLECT;
                // Only keys 1 to 4 are zeroed; a null dictionary is left null.
                if (this.delayToCentralFixture != null)
                    for (uint i = 1; i <= 4; i++)
                        this.delayToCentralFixture[i] = 0;
                if (this.reflectSettings != null)
                    ((NtwkExtractionReflectSetting)this.reflectSettings).SetToDefault();
                else
                    this.reflectSettings = new NtwkExtractionReflectSetting();
                if (this.reflect2Settings != null)
                    ((NtwkExtractionReflectSetting)this.reflect2Settings).SetToDefault();
                else
                    this.reflect2Settings = new NtwkExtractionReflectSetting();
                if (this.reflect2Params != null)
                    ((PhaseLocalizedStandardParams)this.reflect2Params).SetToDefault();
                else
                    this.reflect2Params = new PhaseLocalizedStandardParams(this.Parent, this.Type);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedReflectMeasurement", ex);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter is internal, so outside callers can change individual delays through the
        /// dictionary but cannot swap it. Editing entries raises no change event.
        /// </summary>
        public IDictionary<uint, double> DelayToCentralFixture
        {
            get { return delayToCentralFixture; }
            internal set { delayToCentralFixture = value; }
        }

        public ReflectPortToUse ReflectPortToUse
        {
            get { return reflectPort; }
            set
            { 
                reflectPort = value;
                if (this.Parent != null)
                    this.Parent.FireChangeParamStatusEvent();
            }
        }

        public PhaseLocalizedReflectCtrlType ReflectCtrlType
        {
            get { return controlType; }
            set
            { 
                controlType = value;
                if (this.Parent != null)
                    this.Parent.FireChangeParamStatusEvent();
            }
        }

        public PhaseLocalizedReflectStandard ReflectStandard
        {
            get { return reflectStandard; }
            set
            {
                // Unlike the other setters, this one asks the parent to recompute the needed
                // measurements before raising the change event. Both calls are skipped when no
                // parent is attached.
                reflectStandard = value;
                if (this.Parent != null)
                {
                    Parent.UpdateMeasurementsNeeded();
                    this.Parent.FireChangeParamStatusEvent();
                }
            }
        }

        /// <summary>
        /// Replacing any of these nested objects raises no change event, unlike the scalar setters
        /// above.
        /// </summary>
        public INtwkExtractionReflectInfo ReflectSelectionSettings
        {
            get { return reflectSettings; }
            set { reflectSettings = value; }
        }

        public INtwkExtractionReflectInfo Reflect2SelectionSettings
        {
            get { return reflect2Settings; }
            set { reflect2Settings = value; }
        }

        public IPhaseLocalizedStandard Reflect2Params
        {
            get { return this.reflect2Params; }
            set { this.reflect2Params = value; }
        }

        #endregion
    }
}
