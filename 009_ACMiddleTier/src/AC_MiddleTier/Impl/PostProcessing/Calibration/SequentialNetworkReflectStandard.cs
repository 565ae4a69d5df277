/*
 * Holds the two parameters of a reflect standard, a magnitude and a defect location in seconds,
 * for a SequentialNetworks owner. The public setters clamp or store a value and then notify the
 * owner through FireChangeParamStatusEvent. InitializeFromClone and SetToDefault write the fields
 * directly and raise no event. Only magnitude and defectLocationInSec are serialized. The owner is
 * not, so a deserialized instance notifies nobody until AssignTypeAndParent sets it.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class SequentialNetworkReflectStandard : 
        AC_MiddleTierPublic.PostProcessing.ISequentialNetworkReflectStandard,
        System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Bounds for the Magnitude setter: values outside [-1000, 1000] are pinned to the nearer
        /// bound.
        /// </summary>
        private const double MinMagnitude = -1000d;
        private const double MaxMagnitude = 1000d;

        /// <summary>
        /// The owner is notified on each property change through the setters. While it is null,
        /// changes are stored silently.
        /// </summary>
        private SequentialNetworks parent = null;
        //parent is protected and accessible by derived types.
        protected SequentialNetworks Parent {get{return parent;} set {parent = value;}}
        private double magnitude = 0.0;
        private double defectLocationInSec = 0.0;

        public SequentialNetworkReflectStandard(SequentialNetworks p)
        {
            try
            {
                Parent = p;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of SequentialNetworkReflectStandard.", ex);
            }
        }
 
        //Class Deserialization constructor (Implements System.Runtime.Serialization.ISerializable)
        protected SequentialNetworkReflectStandard(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so a missing key leaves its field at 0.0 and
                // unknown keys are ignored. A stored value that is not a double makes the cast
                // throw, which is logged and stops reading the remaining entries.
                foreach (System.Runtime.Serialization.SerializationEntry val in info)
                {
                    switch (val.Name)
                    {
                        case "Magnitude":
                            magnitude = (double)val.Value;
                            break;
                        case "DefectLocationInSec":
                            defectLocationInSec = (double)val.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SequentialNetworkReflectStandard", ex);
            }
        }

        //Class Serialization method (Implements System.Runtime.Serialization.ISerializable)
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                info.AddValue("Magnitude", magnitude);
                info.AddValue("DefectLocationInSec", defectLocationInSec);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SequentialNetworkReflectStandard", ex);
            }
        }

        internal void InitializeFromClone(ISequentialNetworkReflectStandard clone)
        {
            try
            {
                // A null clone resets the instance to defaults instead of copying. Both branches
                // bypass the setters, so no clamping is applied and no change event fires.
                if (clone != null)
                {
                    this.magnitude = clone.Magnitude;
                    this.defectLocationInSec = clone.DefectLocationInSec;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SequentialNetworkReflectStandard", ex);
            }
        }

        internal virtual void SetToDefault()
        {
            try
            {
                // Writes the fields directly, so no change event reaches the owner. Magnitude
                // becomes 1 rather than the 0.0 that the constructors leave.
                magnitude = 1;
                defectLocationInSec = 0;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SequentialNetworkReflectStandard", ex);
            }
        }

        internal void AssignTypeAndParent(SequentialNetworks p)
        {
            Parent = p;
        }
 
        public double Magnitude
        {
            get { return magnitude; }
            set 
            {
                // For example, 1500 is stored as 1000 and -2500 as -1000. The owner is notified
                // whether or not clamping changed the value.
                if (value < MinMagnitude)
                { magnitude = MinMagnitude; }
                else if(value > MaxMagnitude)
                { magnitude = MaxMagnitude; }
                else
                { magnitude = value; }

                if (Parent != null)
                {
                    Parent.FireChangeParamStatusEvent();
                }
            }
        }
        //-----------------------------------------
        //Private member ConvertDistanceToTime
        //-----------------------------------------
        private double ConvertDistanceToTime(double length)
        {
            // Delegates to the owner's conversion. With no owner, the result is a fixed 1 whatever
            // length is passed.
            if (Parent != null)
            {
                return Parent.ConvertDistanceToTime(length);
            }
            else
            {
                return 1d;
            }
        }
        public double DefectLocationInSec
        {
            get { return defectLocationInSec; }
            set 
            {
                // Stored without bounds, unlike Magnitude, and the owner is still notified after
                // each assignment.
                defectLocationInSec = value;
                if (Parent != null)
                {
                    Parent.FireChangeParamStatusEvent();
                }
            }
        }
    }
}
