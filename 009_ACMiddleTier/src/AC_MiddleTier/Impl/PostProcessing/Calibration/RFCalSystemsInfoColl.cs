using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Concrete implementation of IRFCalSystemCollection to be used for RF calibration of multiport systems.
    /// </summary>
    [Serializable]
    internal class RFCalSystemsInfoColl : IRFCalSystemsInfoColl, ISerializable
    {

        #region Private Members

        /// <summary>
        /// Members hosting the RF calibration system information.  The key to the hosted dictionary
        /// is a serial number of the vna connected to the system, and the value holds information
        /// about the RF cal kit.
        /// </summary>
        private IDictionary<uint, IRFCalSystemInfo> systemsInfoColl;
        /// <summary>
        /// Stored truncated to whole seconds by the constructor and by cloning.
        /// </summary>
        private DateTime timeStampInfo;
        private string softwareVersion;

        #endregion Private Members

        #region IRFCalSystemsInfoColl Members

        /// <summary>
        /// Gets and sets the dictionary of IRFCalSystemInfo objects.  The key to the dictionary is the serial-number
        /// of the vna connected to the system, and the value is a information object about the RF cal kit.
        /// </summary>
        public IDictionary<uint, IRFCalSystemInfo> SystemsInfo
        {
            get
            {
                return this.systemsInfoColl;
            }

            set
            {
                this.systemsInfoColl = value;
            }
        }

        /// <summary>
        /// Gets and sets the timestamp of the object.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return this.timeStampInfo;
            }

            set
            {
                this.timeStampInfo = value;
            }
        }

        /// <summary>
        /// Gets and sets the software version of the object.
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                return this.softwareVersion;
            }
            set
            {
                this.softwareVersion = value;
            }
        }
        #endregion IRFCalSystemsInfoColl Members

        #region Construction & Serialization

        /// <summary>
        /// Default Constructor; can be used for mocking.
        /// </summary>
        internal RFCalSystemsInfoColl()
        {
            // The timestamp is taken to whole seconds, which drops milliseconds; for example,
            // 10:15:30.742 is stored as 10:15:30.
            this.systemsInfoColl = new Dictionary<uint, IRFCalSystemInfo>();
            DateTime now = DateTime.Now;
            this.timeStampInfo = new DateTime(now.Year, now.Month, now.Day,
                now.Hour, now.Minute, now.Second);
            // Reads the configuration singleton, so that singleton must be initialized before this
            // constructor runs.
            this.softwareVersion = SystemControl.Instance.Configuration.VersionNumber;
        }// end constructor

        /// <summary>
        /// The dictionary starts null here; InitializeFromClone creates it only when the clone
        /// carries SystemsInfo. A null clone yields an empty one through SetToDefault.
        /// </summary>
        internal RFCalSystemsInfoColl(IRFCalSystemsInfoColl clone)
        {
            this.InitializeFromClone(clone);
        }

        /// <summary>
        /// Used to deserialize the object.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        protected RFCalSystemsInfoColl(SerializationInfo info, StreamingContext context)
        {
            // Keys are matched by name, so missing entries leave fields at their defaults, where
            // SystemsInfo may be null.
            try
            {
                SerializationEntry en;

                SerializationInfoEnumerator data = info.GetEnumerator();
                while (data.MoveNext())
                {
                    en = data.Current;
                    switch (en.Name)
                    {
                        case "TimeStamp":
                            this.timeStampInfo = (DateTime)en.Value;
                            break;
                        case "SystemsInfo":
                            this.systemsInfoColl = (IDictionary<uint, IRFCalSystemInfo>)en.Value;
                            break;
                        case "Version":
                            this.softwareVersion = (string)en.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFCalSystemsInfoColl.", e);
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
                info.AddValue("TimeStamp", this.timeStampInfo);
                info.AddValue("SystemsInfo", this.systemsInfoColl);
                info.AddValue("Version", this.softwareVersion);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RFCalSystemsInfoColl", e);
                throw;
            }
        }
        #endregion Construction & Serialization

        #region Internal Methods
        /// <summary>
        /// Resets the object.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                if (this.systemsInfoColl != null)
                {
                    this.systemsInfoColl.Clear();
                    this.systemsInfoColl = null;
                }
                this.systemsInfoColl = new Dictionary<uint, IRFCalSystemInfo>();
                this.softwareVersion = string.Empty;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of RFCalSystemsInfoColl", e);
            }
        }

        /// <summary>
        /// Initializes the object from the passed in object.
        /// </summary>
        /// <param name="clone">The object to initialize this instance from.</param>
        internal void InitializeFromClone(IRFCalSystemsInfoColl clone)
        {
            try
            {
                if (clone != null)
                {
                    DateTime t = clone.TimeStamp;
                    this.timeStampInfo = new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);

                    // A clone with a null dictionary leaves this instance's existing entries
                    // unchanged rather than clearing them.
                    if (clone.SystemsInfo != null)
                    {
                        if (this.systemsInfoColl == null)
                        {
                            this.systemsInfoColl = new Dictionary<uint, IRFCalSystemInfo>();
                        }
                        this.systemsInfoColl.Clear();
                        foreach (KeyValuePair<uint, IRFCalSystemInfo> member in clone.SystemsInfo)
                        {
                            // Each entry is copied into a new RFCalSystemInfo, so later edits to
                            // the clone's entries do not affect this object.
                            this.systemsInfoColl.Add(member.Key, new RFCalSystemInfo(member.Value));
                        }
                    }
                    // An empty or null version in the clone keeps the current version instead of
                    // overwriting it.
                    if (!string.IsNullOrEmpty(clone.SoftwareVersion))
                    {
                        this.softwareVersion = clone.SoftwareVersion;
                    }

                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of RFCalSystemsInfoColl", e);
            }
        }
        #endregion Internal Methods
    }// end class
}
