/*
 * Holds the numeric description of a calibration standard (magnitude, length and a reflect loss
 * model), together with its measurement type and owning PhaseLocalizedNetworks. It is the base for
 * the reflect and thru measurement classes. Magnitude is clamped on assignment, and both the
 * magnitude and length setters notify the parent; the parent also converts the stored length to
 * seconds. The derived classes extend serialization, cloning and SetToDefault and call these
 * versions first. AssignTypeAndParent reaches into the reflect subclass to fix its port for
 * single-ended reflect measurements.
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
    internal class PhaseLocalizedStandardParams : IPhaseLocalizedStandard, ISerializable
    {
        #region Private Members

        const double MinMagnitude = -1000;
        const double MaxMagnitude = 1000;

        PhaseLocalizedNetworks parent;
        IReflectLossModel lossModel;
        PhaseLocalizedMeasurementType type;

        double magnitude;
        double length;

        #endregion

        #region Public Properties

        protected PhaseLocalizedNetworks Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Neither constructor applies SetToDefault, so magnitude and length start at 0 rather than
        /// the defaults of 1 and 0.
        /// </summary>
        public PhaseLocalizedStandardParams(PhaseLocalizedNetworks p,
                                      PhaseLocalizedMeasurementType t)
        {
            try
            {
                parent = p;
                type   = t;
                lossModel = new ReflectLossModel(0, 0);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedType2PortNetworks.", ex);
            }
        }

        /// <summary>
        /// Builds an instance with no parent. Its setters raise no events, and LenghthInSec returns
        /// 1.0 until a parent is assigned.
        /// </summary>
        public PhaseLocalizedStandardParams(PhaseLocalizedMeasurementType t)
        {
            type    = t;
            lossModel = new ReflectLossModel(0, 0);
        }

        /// <summary>
        /// Only magnitude, length and loss model are stored. Type and parent are not, so a
        /// deserialized instance has the enum's zero type and no parent until AssignTypeAndParent
        /// is called.
        /// </summary>
        protected PhaseLocalizedStandardParams(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                    switch (se.Name)
                    {
                        case "Magnitude": magnitude = (double)se.Value; break;
                        case "Length": length = (double)se.Value; break;
                        case "LossModel": lossModel = (IReflectLossModel)se.Value; break;
                        default: break;
                    }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedStandard", ex);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Magnitude", magnitude);
                info.AddValue("Length", length);
                info.AddValue("LossModel", lossModel);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedStandard", ex);
            }
        }

        internal void InitializeFromClone(IPhaseLocalizedStandard clone)
        {
            try
            {
                // A null clone calls SetToDefault, which is virtual, so on a reflect or thru
                // instance it resets their own fields as well.
                if (clone != null)
                {
                    this.magnitude = clone.Magnitude;
                    this.length    = clone.Length;
                    // An existing loss model is refilled in place. When none exists, a new one
                    // built with arguments 0, 0 is created and the clone's loss model is not
                    // applied.
                    if (this.lossModel != null)
                        ((ReflectLossModel)this.lossModel).InitializeFromClone(clone.LossModel);
                    else
                        this.lossModel = new ReflectLossModel(0, 0);
                }
                else
                    this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedStandard", ex);
            }
        }

        /// <summary>
        /// Overridden by the reflect and thru classes, which call this first and then reset their
        /// own fields.
        /// </summary>
        virtual internal void SetToDefault()
        {
            try
            {
                this.magnitude = 1;
                this.length    = 0;
                if (this.lossModel != null)
                    ((ReflectLossModel)this.lossModel).SetToDefault();
                else
                    this.lossModel = new ReflectLossModel(0, 0);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedStandard", ex);
            }
        }

        #endregion

        #region IPhaseLocalizedStandard Members

        public PhaseLocalizedMeasurementType Type
        {
            get { return type; }
            internal set { type = value; }
        }

        /// <summary>
        /// p is dereferenced for its extraction type, so it must not be null. The parent is
        /// assigned before the port is set, so the port setter notifies the new parent.
        /// </summary>
        internal void AssignTypeAndParent(PhaseLocalizedMeasurementType t,
                                          PhaseLocalizedNetworks p)
        {
            type    = t;
            parent = p;
            if ((type == PhaseLocalizedMeasurementType.calREFLECT) && (p.PhaseLocalizedType == PhaseLocalizedNtwkExtractionType.SE) && (this is PhaseLocalizedReflectMeasurement))
                ((PhaseLocalizedReflectMeasurement)this).ReflectPortToUse = ReflectPortToUse.FIXED_REFLECT;
        }

        public double Magnitude
        {
            get { return magnitude; }
            set
            { 
                // For example, 1500 is stored as 1000 and -2000 as -1000. A NaN fails both
                // comparisons and is stored as is. The parent is notified even when clamping
                // changed the value.
                if (value < MinMagnitude)
                    magnitude = MinMagnitude;
                else if (value > MaxMagnitude)
                    magnitude = MaxMagnitude;
                else
                    magnitude = value;
                if (parent != null)
                    parent.FireChangeParamStatusEvent();
            }
        }

        public double Length
        {
            get { return length; }
            set
            { 
                // Length has no bounds, unlike Magnitude.
                length = value;
                if (parent != null)
                    parent.FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// The conversion is delegated to the parent; without a parent the property returns 1.0
        /// whatever length is stored.
        /// </summary>
        public double LenghthInSec
        {
            get
            { 
                if (parent != null)
                    return parent.ConvertDistanceToTime(length);
                return 1.0;
            }
        }

        /// <summary>
        /// Replacing the loss model raises no change event.
        /// </summary>
        public IReflectLossModel LossModel
        {
            get { return lossModel; }
            set { lossModel = value; }
        }

        #endregion
    }
}
