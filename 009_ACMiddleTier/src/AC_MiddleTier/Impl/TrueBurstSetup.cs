using System;
using System.Linq;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    #region TrueBurstSetup
    /// <summary>
    /// Represents the burst setup of a pulse generator.
    /// </summary>
    [Serializable]
    internal class TrueBurstSetup : PulseInfo, ITrueBurstSetup
    {
        /// <summary>
        /// enable reading of setup from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        #region SERIALIZATION
        protected TrueBurstSetup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            //Reset the property value using the GetValue method.
            try
            {
                // Width and delay are read by the base constructor; a failure here leaves the
                // field defaults of one burst and a 2 us period.
                numBurst = info.GetUInt32("NumBursts");
                period = info.GetDouble("Period");
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);

                info.AddValue("NumBursts", numBurst);
                info.AddValue("Period", period);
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

        internal void InitializeFromClone(ITrueBurstSetup clone)
        {
            try
            {
                // Writes the fields directly, so the cancel path restores values without going
                // through the validators.
                delay = clone.Delay;
                width = clone.Width;
                period = clone.Period;
                numBurst = clone.NumberOfBursts;
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }

        /// <summary>
        /// Setting the object to be Default for the case of creating New Meas.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                delay = 0.0;
                period = 2.0E-6;
                width = 1.0E-6;
                // Matches the field initializers: one burst of 1 us width with a 2 us period.
                numBurst = 1;
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="w"></param>
        /// <param name="d"></param>
        /// <param name="parent"></param>
        /// <param name="id"></param>
        public TrueBurstSetup(double w, double d, PulseGenerators parent, int id)
            : base(w, d, parent, id)
        {
        }
        #region Private Member Definitions.
        private uint numBurst = 1;
        private double period = 2.0e-06;
        internal AC_MiddleTier.Impl.Validation.Validator<uint> NumBurstValidator
        {
            get { return numBurstValidator; }
            set { numBurstValidator = value; }
        }
        internal AC_MiddleTier.Impl.Validation.Validator<double> PeriodValidator
        {
            get { return periodValidator; }
            set { periodValidator = value; }
        }

        // The validators are created by every constructor, including the deserialization one.
        private AC_MiddleTier.Impl.Validation.Validator<double> periodValidator = new AC_MiddleTier.Impl.Validation.PulseTimeValidator(
                    new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(10E-9, 0.25),
                    2.5e-9
                );
        // Add an additional range validator for the number of bursts.
        private AC_MiddleTier.Impl.Validation.Validator<uint> numBurstValidator = new AC_MiddleTier.Impl.Validation.RangeValidator<uint>(
                new AC_MiddleTier.Impl.Validation.ValidationSpec<uint>(1, 65535)
                );

        #endregion
        #region ITrueBurstSetup Members

        public uint NumberOfBursts
        {
            get
            {
                return numBurst;
            }
            set
            {
                // Like Width, the raw count is stored first and then replaced by any adjusted
                // value from the validator.
                numBurst = value;
                uint t = value;
                try
                {
                    NumBurstValidator.Validate(value, ref t);
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    if (t != numBurst)
                    {
                        numBurst = t;
                    }
                }

            }
        }

        public double Period
        {
            get
            {
                return period;
            }
            set
            {
                period = value;
                double t = value;

                try
                {
                    PeriodValidator.Validate(value, ref t);
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    if (t != period)
                    {
                        period = t;
                    }
                }
            }
        }

        public override double Total
        {
            get
            {
                // The burst ends after its delay, one width and numBurst periods. Example: delay
                // 0, width 1 us, period 2 us, 3 bursts gives 7 us.
                return Math.Round(base.Total + period * numBurst, 15);
            }
        }

        public override bool IsValid
        {
            get
            {
                bool ret = true;
                if (PulseParent != null)
                {   // First check to make sure that the total burst is less than the rep rate.
                    if (Total > PulseParent.RepetitionInterval)
                    {
                        ret = false;
                    }
                    // A pulse wider than its period would overlap the next burst. This is checked
                    // on its own, so a burst can fail both checks. Unlike a plain pulse, there is
                    // no check against a previous pulse.
                    if (width > period)
                    {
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
