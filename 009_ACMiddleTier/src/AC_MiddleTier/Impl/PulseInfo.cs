/*
 * Stores one pulse's width and delay, both passed through validators when set. It also judges
 * whether the pulse fits: its end must not pass the parent setup's repetition interval, and its
 * start must leave at least 5 ns after the previous pulse ends. Each pulse is chained to the one
 * before it through its generator's list at construction time, so pulses must be created in
 * identifier order. Only width and delay are serialized.
 */
using System;
using System.Linq;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    #region PultInfo
    /// <summary>
    /// Represents the width and delay of a single pulse.
    /// </summary>
    [Serializable]
    internal class PulseInfo : IPulseInfo, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="w"></param>
        /// <param name="d"></param>
        /// <param name="parent"></param>
        /// <param name="id"></param>
        public PulseInfo(double w, double d, PulseGenerators parent, int id)
        {
            // The identifier and parent must be set before CreateValidators, which uses both to
            // pick the delay spec and to find the previous pulse.
            this.identifier = id;
            this.parent = parent;
            this.delay = d;
            this.width = w;

            CreateValidators();
        }

        #region SERIALIZATION
        /// <summary>
        /// Enable reading of setup from serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected PulseInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            //Reset the property value using the GetValue method.
            try
            {
                // Only width and delay are restored. On failure, unread fields keep their initial
                // values and the system serialization flag is raised.
                this.width = info.GetDouble("Width");
                this.delay = info.GetDouble("Delay");
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // The keys must match the ones read by the deserialization constructor.
                info.AddValue("Width", this.width);
                info.AddValue("Delay", this.delay);
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }
        #endregion

        /// <summary>
        /// Initializes the object from a clone version - used to support the measurement cancel code.
        /// </summary>
        /// <param name="clone"></param>

        internal void InitializeFromClone(IPulseInfo clone)
        {
            try
            {
                // A null clone throws here, and the catch leaves the pulse unchanged.
                width = clone.Width;
                delay = clone.Delay;
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }
        #region Private Member Definitions.
        /// <summary>
        /// Protected so that the burst subclass can set delay and width directly without going
        /// through the validators.
        /// </summary>
        protected double delay;
        private PulseGenerators parent;
        protected PulseGenerators Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        internal AC_MiddleTier.Impl.Validation.Validator<double> WidthValidator
        {
            get { return widthValidator; }
            set { widthValidator = value; }
        }

        internal AC_MiddleTier.Impl.Validation.Validator<double> DelayValidator
        {
            get { return delayValidator; }
            set { delayValidator = value; }
        }
        private AC_MiddleTier.Impl.Validation.Validator<double> widthValidator;
        private AC_MiddleTier.Impl.Validation.Validator<double> delayValidator;
        protected int identifier;
        /// <summary>
        /// Null for identifier 0, for a pulse built without a parent, or after deserialization, and
        /// in each of those cases IsValid skips the spacing check.
        /// </summary>
        protected IPulseInfo prev;
        /// <summary>
        /// Create the appropriate validators and add them to the collection.
        /// </summary>
        private void CreateValidators()
        {
            // Identifier 0 gets a delay spec beginning at 0, while later pulses get one beginning
            // at 2.5e-9.
            if (this.identifier == 0)
            {
                this.delayValidator = new AC_MiddleTier.Impl.Validation.PulseTimeValidator(
                    new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(0, 0.25),
                    2.5e-9
                    );
            }
            else
            {
                this.delayValidator = new AC_MiddleTier.Impl.Validation.PulseTimeValidator(
                    new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(2.5e-9, 0.25),
                    2.5e-9
                    );
                if (parent != null)
                {
                    // prev is the entry just before this one in the parent's list, read while this
                    // pulse is still being built. Identifier n therefore needs n entries already
                    // present.
                    prev = parent.PulseInfo[identifier - 1];
                }
            }
            this.widthValidator = new AC_MiddleTier.Impl.Validation.PulseTimeValidator(
                new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(5.0e-9, 0.25),
                2.5e-9
                );
        }

        protected double width = 1.0e-06;
        protected IDigitizerProcessingSetup PulseParent
        {
            get
            {
                if (parent != null)
                    return parent.Parent;
                return null;
            }
        }
        #endregion
        #region IPulseInfo Members

        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                this.width = value;
                // The value is stored first. Whatever the validator leaves in t is then written
                // back in the finally, even when it throws, so the stored width is either the raw
                // value or the adjusted one.
                double t = value;
                try
                {
                    WidthValidator.Validate(value, ref t);
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    if (t != width)
                    {
                        this.width = t;
                    }
                }
            }
        }

        public double Delay
        {
            get
            {
                return delay;
            }
            set
            {
                // Delay uses the same store-then-validate pattern as Width.
                delay = value;
                double t = value;

                try
                {
                    DelayValidator.Validate(value, ref t);
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    if (t != delay)
                    {
                        delay = t;
                    }
                }
            }
        }

        public virtual double Total
        {
            get
            {
                // Rounded to 15 decimal places so that sums such as 2e-6 + 1e-6 compare without
                // floating residue against the interval and the next pulse's delay.
                return Math.Round(delay + width, 15);
            }
        }

        public virtual bool IsValid
        {
            get
            {
                bool ret = true;
                // A pulse without a parent setup is never valid.
                if (PulseParent != null)
                {
                    // First check to make sure that the total pulse is less than the rep rate.
                    if (Total > PulseParent.RepetitionInterval)
                    {
                        // A pulse ending exactly at the interval still passes, because the test is
                        // strict.
                        ret = false;
                    }
                    else if ((prev != null) &&
                        (Math.Round((prev.Total + 5.0e-9), 15) > delay))
                    {
                        // Requires a 5 ns gap after the previous pulse ends. With the previous
                        // pulse at 0 delay and 1 µs width, a delay of 1.005 µs passes and 1.003 µs
                        // fails.
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
                return ret;
            }
        }
        #endregion
    }
    #endregion
}
