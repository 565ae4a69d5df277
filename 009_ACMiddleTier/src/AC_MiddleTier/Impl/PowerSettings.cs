using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Defines the PowerSettings in a data sample slot for a sweep
    /// </summary>
    [Serializable]
    class PowerSettings : IPowerSettings, ISerializable
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PowerSettings()
        {
            // Deserialization does not pass through here. The serialization constructor starts
            // from zeroed fields instead.
            SetToDefault();
        }

        #region ISerializable Members
        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        protected PowerSettings(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so the order in the stream does not matter. An
                // entry that is missing leaves its field at 0, and an unknown name is ignored.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        #region case "Attenuator"
                        case "Attenuator":
                            // Each cast has to match the type that GetObjectData stored. A stored
                            // value of another type throws InvalidCastException, which is logged
                            // and rethrown below.
                            attenuator = (int)entry.Value;
                            break;
                        #endregion

                        #region case "SrcPower"
                        case "SrcPower":
                            srcPower = (float)entry.Value;
                            break;
                        #endregion

                        #region case "SrcPowerCondorBreakPoint"
                        // The older key and the current key both fill the same field, so data
                        // saved under either name can still be loaded. If both keys are present,
                        // the one read last wins.
                        case "SrcPowerCondorBreakPoint":
                        case "SrcPowerAboveCondorBreakPoint":
                            srcPowerAboveCondorBreakPoint = (float)entry.Value;
                            break;
                        #endregion

                        #region case "StopSrcPower"
                        case "StopSrcPower":
                            stopSrcPower = (float)entry.Value;
                            break;
                        #endregion

                        #region case "StopSrcPowerCondorBreakPoint"
                        // The older key and the current key are both accepted here too.
                        // GetObjectData writes only the "Above" form.
                        case "StopSrcPowerCondorBreakPoint":
                        case "StopSrcPowerAboveCondorBreakPoint":
                            stopSrcPowerAboveCondorBreakPoint = (float)entry.Value;
                            break;
                        #endregion

                        #region case "SinglePower"
                        case "SinglePower":
                            singlePower = (float)entry.Value;
                            break;
                        #endregion

                        #region case "SinglePowerCondorBreakPoint"
                        // This key is the only name used for this value, both when writing and
                        // when reading. Renaming it on either side would drop the value from
                        // stored data.
                        case "SinglePowerCondorBreakPoint":
                            singlePowerAboveCondorBreakPoint = (float)entry.Value;
                            break;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of MixerCalPowerSettings.", ex);

                // The error is logged and then rethrown, so deserialization still fails and no
                // half-filled instance reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These key names are the stored format. They must stay in step with the names the
                // serialization constructor reads.
                info.AddValue("Attenuator", attenuator);
                info.AddValue("SrcPower", srcPower);
                info.AddValue("SrcPowerAboveCondorBreakPoint", srcPowerAboveCondorBreakPoint);
                info.AddValue("StopSrcPower", stopSrcPower);
                info.AddValue("StopSrcPowerAboveCondorBreakPoint", stopSrcPowerAboveCondorBreakPoint);
                info.AddValue("SinglePower", singlePower);
                info.AddValue("SinglePowerCondorBreakPoint", singlePowerAboveCondorBreakPoint);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PowerSettings", ex);

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Initializes all the properties of this instance from the
        /// specified clone instance
        /// </summary>
        /// <param name="clone">PowerSettings clone instance
        /// from which properties of this instance must be initialized
        /// </param>
        internal void InitializeFromClone(IPowerSettings clone)
        {
            // Passing null means "reset": every field returns to 0 instead of being kept.
            if (clone != null)
            {
                // All seven values are copied as they are, with no range checks. This class
                // applies no limits of its own.
                attenuator = clone.Attenuator;
                srcPower = clone.SourcePower;
                srcPowerAboveCondorBreakPoint = clone.SourcePowerAboveCondorBreakPoint;
                stopSrcPower = clone.StopPower;
                stopSrcPowerAboveCondorBreakPoint = clone.StopPowerAboveCondorBreakPoint;
                singlePower = clone.SinglePower;
                singlePowerAboveCondorBreakPoint = clone.SinglePowerAboveCondorBreakPoint;
            }
            else
            {
                SetToDefault();
            }
        }

        /// <summary>
        /// Initializes all the properties of this instance to its
        /// default values.
        /// </summary>
        internal void SetToDefault()
        {
            // Every power defaults to 0, and so does the attenuator. The default constructor, a
            // null clone and this method all end in this same state.
            attenuator = 0;
            srcPower = 0.0f;
            srcPowerAboveCondorBreakPoint = 0.0f;
            singlePower = 0.0f;
            singlePowerAboveCondorBreakPoint = 0.0f;
            stopSrcPower = 0.0f;
            stopSrcPowerAboveCondorBreakPoint = 0.0f;
        }

        /// <summary>
        /// Gets or sets the attenuator setting.
        /// </summary>
        public Int32 Attenuator
        {
            get 
            { 
                return attenuator; 
            }

            set
            {
                attenuator = value;
            }
        }

        /// <summary>
        /// Gets or sets the source port power.
        /// </summary>
        public float SourcePower
        {
            get
            {
                return srcPower;
            }

            set
            {
                srcPower = value;
            }
        }

        /// <summary>
        /// Gets or sets the source port power above condor break point.
        /// </summary>
        public float SourcePowerAboveCondorBreakPoint
        {
            get
            {
                return srcPowerAboveCondorBreakPoint;
            }

            set
            {
                srcPowerAboveCondorBreakPoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the stop source port power.
        /// </summary>
        public float StopPower
        {
            get
            {
                return stopSrcPower;
            }

            set
            {
                stopSrcPower = value;
            }
        }

        /// <summary>
        /// Gets or sets the stop source port power above condor breakpoint.
        /// </summary>
        public float StopPowerAboveCondorBreakPoint
        {
            get
            {
                return stopSrcPowerAboveCondorBreakPoint;
            }

            set
            {
                stopSrcPowerAboveCondorBreakPoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the Source port power.
        /// </summary>
        public float SinglePower
        {
            get
            {
                return singlePower;
            }

            set
            {
                singlePower = value;
            }
        }

        /// <summary>
        /// Gets or sets the Source port power above condor breakpoint.
        /// </summary>
        public float SinglePowerAboveCondorBreakPoint
        {
            get
            {
                return singlePowerAboveCondorBreakPoint;
            }

            set
            {
                singlePowerAboveCondorBreakPoint = value;
            }
        }

        /// <summary>
        /// Attenuator setting.
        /// </summary>
        int attenuator;

        /// <summary>
        /// Source port power.
        /// </summary>
        float srcPower;

        /// <summary>
        /// Source port power above condor break point.
        /// </summary>
        float srcPowerAboveCondorBreakPoint;

        /// <summary>
        /// Stop source port power.
        /// </summary>
        float stopSrcPower;

        /// <summary>
        /// Stop source port power above condor breakpoint.
        /// </summary>
        float stopSrcPowerAboveCondorBreakPoint;

        /// <summary>
        /// Source port power.
        /// </summary>
        float singlePower;

        /// <summary>
        /// Source port power above condor breakpoint.
        /// </summary>
        float singlePowerAboveCondorBreakPoint;

    }
}
