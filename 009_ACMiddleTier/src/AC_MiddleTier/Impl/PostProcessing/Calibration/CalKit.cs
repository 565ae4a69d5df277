/*
 * Holds the identity of one calibration kit (label, serial number, model string and an in-use
 * flag) and moves those four values in and out of .NET serialization and from one instance to
 * another. The base class keeps the access point passed to the main constructor. Neither the
 * serialization path nor the clone path carries that access point, so kits built from a stream or
 * by the parameterless constructor have none.
 */
using System;
using System.Text;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    class CalKit : ConnectorObjects, ICalKit, ISerializable
    {
        private bool bInUse = false;
        private string label = "";
        private string serialNumber = "XXXXXX";
        private string modelStr = "XXXXXX";

        public CalKit(ICalKitAccessPoint kit) : base(kit)
        {
        }

        /// <summary>
        /// Runs the implicit parameterless base constructor, so KitAccessPoint stays null. Label,
        /// SerialNumber and ModelStr must all be present; if one is missing, the error is logged
        /// and rethrown. InUse is optional, so a stream without it still loads, with the flag
        /// cleared.
        /// </summary>
        protected CalKit (SerializationInfo info, StreamingContext context)
        {
            try
            {
                label = info.GetString("Label");
                serialNumber = info.GetString("SerialNumber");
                modelStr = info.GetString("ModelStr");
                try
                {
                    InUse = info.GetBoolean("InUse");
                }
                catch (Exception)
                {
                    //not a problem, so intentionally ignoring this exception
                    InUse = false;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of CalKit", e);
                throw e;
            }
        }

        /// <summary>
        /// CalKit lists ISerializable again, so serialization uses this public method and not the
        /// base class's empty one. The four keys written here must match the keys read by the
        /// deserializing constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Label", label);
                info.AddValue("SerialNumber", serialNumber);
                info.AddValue("ModelStr", modelStr);
                info.AddValue("InUse", InUse);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of CalKit", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Any exception, for example from a null clone, is logged and swallowed, so the caller
        /// gets no signal. Fields copied before the failure keep their new values.
        /// </summary>
        public virtual void InitializeFromClone(ICalKit clone)
        {
            try
            {
                label = clone.Label;
                modelStr = clone.ModelStr;
                serialNumber = clone.SerialNumber;
                InUse = clone.InUse;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of CalKit.", ex);
            }
        }

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        public string ModelStr
        {
            get
            {
                return modelStr;
            }
            set
            {
                modelStr = value;
            }
        }

        public bool InUse
        {
            get { return bInUse; }
            set {bInUse = value; }
        }   

        /// <summary>
        /// A kit that reaches the other kits through SystemControl.Instance rather than through an
        /// access point (the 0.8 mm and broadband-cal kits).
        /// </summary>
        public CalKit()
        {
        }
    }
}
