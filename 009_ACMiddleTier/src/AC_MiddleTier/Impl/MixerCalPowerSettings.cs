using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Defines the PowerSettings in a data sample slot for a sweep
    /// </summary>
    [Serializable]
    class MixerCalPowerSettings : IMixerCalPowerSettings, ISerializable
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MixerCalPowerSettings()
        {
            // Fields start from their initializers: the configured default source power, and -10
            // for the break-point power. SetToDefault writes those same values again and also
            // builds the validator.
            SetToDefault();
        }

        /// <summary>
        /// Construct the any validators required by attribues in
        /// this class.
        /// </summary>
        private void ConstructAttenValidator()
        {
            // The validator is not serialized. Every path that sets up an instance (default
            // constructor, deserialization, clone, reset) calls this first, so the Attenuator
            // setter always finds a validator. Calling it again does nothing.
            if (attenValidator == null)
            {
                // This is the only place the attenuator's allowed values are defined: the spec
                // built from 0, 70 and 10.
                attenValidator = new AttenuatorValidator(new ValidationSpec<int>(0, 70, 10));
            }
        }

        #region ISerializable Members

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        protected MixerCalPowerSettings(
                   SerializationInfo info, StreamingContext context)
        {
            // The validator has to exist before any later set of Attenuator. Deserialization never
            // runs the default constructor, so it is built here.
            ConstructAttenValidator();

            try
            {
                // Field initializers still run for this constructor. A missing entry therefore
                // keeps DfltSrcPower or -10 rather than 0.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        #region case "Attenuator"
                        case "Attenuator":
                            // Restored values are written straight to the fields. They skip the
                            // clamping and validation in the setters, and no change event is
                            // raised.
                            attenuator = (int)entry.Value;
                            break;
                        #endregion

                        #region case "SrcPower"
                        case "SrcPower":
                            srcPower = (float)entry.Value;
                            break;
                        #endregion

                        #region case "SrcPowerCondorBreakPoint"
                        // Both the older key and the current key fill the break-point power. Only
                        // the current key is written back out.
                        case "SrcPowerCondorBreakPoint":
                        case "SrcPowerAboveCondorBreakPoint":
                            srcPowerAboveCondorBreakPoint = (float)entry.Value;
                            break;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of MixerCalPowerSettings.", ex);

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
                // The key names here must match the cases read in the serialization constructor.
                info.AddValue("Attenuator", attenuator);
                info.AddValue("SrcPower", srcPower);
                info.AddValue("SrcPowerAboveCondorBreakPoint", srcPowerAboveCondorBreakPoint);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MixerCalPowerSettings", ex);

                throw;
            }
        }
        #endregion

        /// <summary>
        /// Initializes all the properties of this instance from the
        /// specified clone instance
        /// </summary>
        /// <param name="clone">MixerCalPowerSettings clone instance
        /// from which properties of this instance must be initialized
        /// </param>
        internal void InitializeFromClone(IMixerCalPowerSettings clone)
        {
            // A null clone resets this instance to its defaults instead of leaving the current
            // values in place.
            if (clone != null )
            {
                ConstructAttenValidator();

                // The values are copied into the fields directly. They bypass the setter limits
                // and raise no events.
                attenuator = clone.Attenuator;
                srcPower = clone.SourcePower;
                srcPowerAboveCondorBreakPoint = clone.SourcePowerAboveCondorBreakPoint;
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
            ConstructAttenValidator();

            attenuator = 0;
            // This default comes from the system configuration, which is read at the time of the
            // call.
            srcPower = SystemControl.Instance.Configuration.DfltSrcPower;
            srcPowerAboveCondorBreakPoint = -10f;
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
                // Validate puts the value to store, rounded to the attenuator step, into
                // attenToUse. If it rejects the value it throws to the caller before anything is
                // stored, so the setting stays as it was and no event fires.
                int attenToUse = 0;
                attenValidator.Validate(value, ref attenToUse);
                attenuator = attenToUse;

                // Subscribers are told about the change on every accepted set, whether or not
                // the stored value actually differs.
                FireEventIfNeeded(MixerCalPowerSettingType.Attenuator);
            }

        }

        /// <summary>
        /// Gets the maximum allowed value for sweep source power
        /// </summary>
        public float MaxSourcePower
        {
            // The limit is read from the configuration on every access, so a change in the
            // configuration takes effect at once.
            get { return SystemControl.Instance.Configuration.MaxSrcPower; }
        }

        /// <summary>
        /// Gets the minimum allowed value for sweep source power
        /// </summary>
        public float MinSourcePower
        {
            get { return SystemControl.Instance.Configuration.MinSrcPower; }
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
                // Out-of-range input is clamped to the limit, not rejected. NaN fails both
                // comparisons and is stored unchanged.
                float validValue = value;
                if (value < MinSourcePower)
                {
                    validValue = MinSourcePower;
                }
                else if (value > MaxSourcePower)
                {
                    validValue = MaxSourcePower;
                }

                srcPower = validValue;

                // The event is raised on every set, including one where clamping leaves the stored
                // value the same.
                FireEventIfNeeded(MixerCalPowerSettingType.SrcPower);
            }
        }

        /// <summary>
        /// Returns the Reference Port power level above Condor Analog Attenuator's
        /// breakpoint value.
        /// </summary>
        public float MaxSourcePowerAboveCondorBreakPoint
        {
            // These limits are fixed, unlike the source-power limits, which come from the
            // configuration.
            get { return 15f; }
        }

        /// <summary>
        /// Returns the Reference Port power level below Condor Analog Attenuator's
        /// breakpoint value.
        /// </summary>
        public float MinSourcePowerAboveCondorBreakPoint
        {
            get { return -80f; }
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
                // For example, -95 is stored as -80 and 20 is stored as 15. NaN passes through
                // unchanged.
                float validValue = value;
                if (value < MinSourcePowerAboveCondorBreakPoint)
                {
                    validValue = MinSourcePowerAboveCondorBreakPoint;
                }
                else if (value > MaxSourcePowerAboveCondorBreakPoint)
                {
                    validValue = MaxSourcePowerAboveCondorBreakPoint;
                }

                srcPowerAboveCondorBreakPoint = validValue;

                FireEventIfNeeded(MixerCalPowerSettingType.SrcCondorBreak);
            }
        }

        /// <summary>
        /// Fire off an event to indicate something changed in this instance.
        /// </summary>
        /// <param name="type">The change type</param>
        private void FireEventIfNeeded(MixerCalPowerSettingType type)
        {
            // The handler is only raised when at least one subscriber is attached. It runs on the
            // thread that called the setter.
            if (aed != null)
                aed(this, new OneParamEventArg<MixerCalPowerSettingType>(type));
        }

        /// <summary>
        /// The MixerCalPowerSettings parent class can subscribe to this event
        /// to be notified when/if any attribute changes.
        /// </summary>
        public event EventHandler<OneParamEventArg<MixerCalPowerSettingType>> UpdateMixerCalPowerSettingEvent
        {
            add
            {
                // Adding and removing subscribers is serialized on this instance. Raising the
                // event takes no lock.
                lock (this)
                {
                    aed += value;
                }
            }
            remove
            {
                lock (this)
                {
                    aed -= value;
                }
            }
        }

        /// <summary>
        /// Attenuator setting.
        /// </summary>
        int attenuator;

        /// <summary>
        /// Validates the source attenuator
        /// </summary>
        private AttenuatorValidator attenValidator;

        /// <summary>
        /// Subscribers to the change notification.
        /// </summary>
        private EventHandler<OneParamEventArg<MixerCalPowerSettingType>> aed;

        /// <summary>
        /// Source port power.
        /// </summary>
        float srcPower = SystemControl.Instance.Configuration.DfltSrcPower;

        /// <summary>
        /// Source port power above condor break point.
        /// </summary>
        float srcPowerAboveCondorBreakPoint = -10f;

    }
}
