using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Concrete implementation of IRFCalSystemInfo to be used for RF calibration of multiport systems.
    /// </summary>
    [Serializable]
    internal class RFCalSystemInfo : IRFCalSystemInfo, ISerializable
    {

        #region Private Members

        /// <summary>
        /// RF Cal kit port the system is connected to.
        /// </summary>
        private MTEnum.CalPort port;

        /// <summary>
        /// Serial number of the system.
        /// </summary>
        private string serialNum;

        /// <summary>
        /// Type of the system (machine).
        /// </summary>
        private MTEnum.VNASystemType systemType;

        /// <summary>
        /// Model string for HSMR.
        /// </summary>
        private string modelStr;

        /// <summary>
        /// Options string for HSMR.
        /// </summary>
        private string optionStr;

        #endregion Private Members

        #region Construction & Serialization

        /// <summary>
        /// Default constructor to be used for mocking.
        /// </summary>
        internal RFCalSystemInfo()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clone">IRFCalSystemInfo object to initialize this object from.</param>
        internal RFCalSystemInfo(IRFCalSystemInfo clone)
        {
            // A null clone leaves every field at its type default, unlike InitializeFromClone,
            // which calls SetToDefault.
            if (clone != null)
            {
                this.port = clone.CalPort;
                this.serialNum = clone.ExternalSerialNum;
                this.systemType = clone.SystemType;
                this.modelStr = clone.ModelStr;
                this.optionStr = clone.OptionStr;
            }
        }// end constructor

        internal RFCalSystemInfo(string serialNum, MTEnum.CalPort port, MTEnum.VNASystemType systemType,
            string model, string option)
        {
            this.serialNum = serialNum;
            this.port = port;
            this.systemType = systemType;
            this.modelStr = model;
            this.optionStr = option;
        }

        /// <summary>
        /// Used to deserialize the object.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        protected RFCalSystemInfo(SerializationInfo info, StreamingContext context)
        {
            // Fields whose keys are absent keep their type defaults; any read error is logged, not
            // thrown.
            try
            {
                SerializationEntry en;

                SerializationInfoEnumerator data = info.GetEnumerator();
                while (data.MoveNext())
                {
                    en = data.Current;
                    switch (en.Name)
                    {
                        case "ExtSerialNum":
                            this.serialNum = (string)en.Value;
                            break;
                        case "CalPort":
                            this.CalPort = (MTEnum.CalPort)en.Value;
                            break;
                        case "SystemType":
                            this.systemType = (MTEnum.VNASystemType)en.Value;
                            break;
                        case "ModelStr":
                            this.modelStr = (string)en.Value;
                            break;
                        case "OptionStr":
                            this.optionStr = (string)en.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFCalSystemInfo.", e);
            }
        }// end constructor

        /// <summary>
        /// Used to serialize the object.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Key names must stay in step with the case labels in the deserializing
                // constructor. "ExtSerialNum" is used for the serial number field.
                info.AddValue("ExtSerialNum", this.serialNum);
                info.AddValue("CalPort", this.port);
                info.AddValue("SystemType", this.systemType);
                info.AddValue("ModelStr", this.modelStr);
                info.AddValue("OptionStr", this.optionStr);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RFCalSystemInfo", e);
                throw;
            }
        }
        #endregion Construction & Serialization

        #region IRFCalSystemInfo Members

        /// <summary>
        /// Gets and sets the port the system is connected to.
        /// </summary>
        public MTEnum.CalPort CalPort
        {
            get
            {
                return this.port;
            }

            internal set
            {
                this.port = value;
            }
        } // end Port

        /// <summary>
        /// Gets and sets the serial number of the system.
        /// </summary>
        public string ExternalSerialNum
        {
            get
            {
                return this.serialNum;
            }
            internal set
            {
                this.serialNum = value;
            }
        }// end SerialNum

        /// <summary>
        /// Gets and sets the system type (machine).
        /// </summary>
        public MTEnum.VNASystemType SystemType
        {
            get
            {
                return this.systemType;
            }

            internal set
            {
                this.systemType = value;
            }
        }// end SystemType


        /// <summary>
        /// Gets and sets the model number of this version of HSMR.
        /// </summary>
        public string ModelStr
        {
            get
            {
                return this.modelStr;
            }
            internal set
            {
                this.modelStr = value;
            }
        }

        /// <summary>
        /// Gets and sets the option code string of this version of HSMR.
        /// </summary>
        public string OptionStr
        {
            get
            {
                return this.optionStr;
            }
            internal set
            {
                this.optionStr = value;
            }
        }

        public string ModelAndOptionsStr
        {
            get
            {
                // Null model or option strings format as empty text. For example, model "A" with a
                // null option yields "A-".
                return $"{modelStr}-{optionStr}";
            }
        }

        #endregion IRFCalSystemInfo Members

        #region Internal Methods
        /// <summary>
        /// Resets the object.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.serialNum = string.Empty;
                // The default system type is Master, and the port CalNotDefined marks the entry as
                // not assigned to a cal-kit port.
                this.systemType = MTEnum.VNASystemType.Master;
                this.port = MTEnum.CalPort.CalNotDefined;
                this.modelStr = string.Empty;
                this.optionStr = string.Empty;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of RFCalSystemInfo", e);
            }
        }

        /// <summary>
        /// Initializes the object from the passed in object.
        /// </summary>
        /// <param name="clone">The object to initialize this instance from.</param>
        internal void InitializeFromClone(IRFCalSystemInfo clone)
        {
            try
            {
                if (clone != null)
                {
                    this.port = clone.CalPort;
                    this.serialNum = clone.ExternalSerialNum;
                    this.systemType = clone.SystemType;
                    this.modelStr = clone.ModelStr;
                    this.optionStr = clone.OptionStr;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of RFCalSystemInfo.", e);
            }
        }

        #endregion Internal Methods

    }// end class
}
