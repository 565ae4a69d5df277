using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.Validation
{
    /// <summary>
    /// Checks a new setting against its ValidationSpec (min, max, step) and gives the value to
    /// set. The channel objects are the access point of the channel whose setting it checks; the
    /// model decides model-specific limits.
    /// </summary>
    [Serializable]
    abstract class Validator<T>
    {
        protected ValidationSpec<T> valSpec;

        [NonSerialized]
        private IIApplicationAccessPoint channelObjects;

        private MTEnum.ValleNor valleNor = MTEnum.ValleNor.Unassigned;

        protected Validator(ValidationSpec<T> validationSpec)
        {
            this.valSpec = validationSpec;
        }

        public ValidationSpec<T> ValidationSpec
        {
            get { return this.valSpec; }
            set { this.valSpec = value; }
        }

        public virtual IIApplicationAccessPoint ChannelObjects
        {
            get { return this.channelObjects; }
            set { this.channelObjects = value; }
        }

        public MTEnum.ValleNor ValleNor
        {
            get { return this.valleNor; }
            set { this.valleNor = value; }
        }

        /// <summary>
        /// Smallest frequency span allowed; the four-transceiver models allow a narrower one.
        /// </summary>
        protected double MinFreqSpan
        {
            get
            {
                if (ValleNor == ValleNor.VNA2Port4TransceiverC1070E ||
                    ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
                    return 2.0;
                return 20;
            }
        }

        /// <summary>
        /// Smallest frequency step allowed; the four-transceiver models allow a finer one.
        /// </summary>
        protected double MinFreqStep
        {
            get
            {
                if (ValleNor == ValleNor.VNA2Port4TransceiverC1070E ||
                    ValleNor == ValleNor.VNA4Port4TransceiverC1080E)
                    return 1;
                return 10.0;
            }
        }

        /// <summary>
        /// Throws when newValue is refused; otherwise result is the value to set.
        /// </summary>
        public abstract void Validate(T newValue, ref T result);
    }

    /// <summary>
    /// Refuses a value outside [Min, Max] of its spec; an accepted value is set as it is.
    /// </summary>
    [Serializable]
    class RangeValidator<T> : Validator<T>
    {
        public RangeValidator(ValidationSpec<T> validationSpec)
            : base(validationSpec)
        {
        }

        public virtual void Compare(T val, T max, T min)
        {
            Comparer<T> comparer = Comparer<T>.Default;
            if (comparer.Compare(val, max) > 0 || comparer.Compare(val, min) < 0)
            {
                throw new VNAArgumentException(ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Value out of range");
            }
        }

        public override void Validate(T newValue, ref T result)
        {
            Compare(newValue, valSpec.Max, valSpec.Min);
            result = newValue;
            valSpec.Val = result;
        }
    }
}
