namespace AC_MiddleTier.Impl
{
    using AC_MiddleTier.Impl.Validation;
    using AC_MiddleTierPublic;
    using System;

    /// <summary>
    /// Each setter validates, stores the validated value, then tells the parent so it can raise its
    /// event and queue a DSP config update.
    /// </summary>
    internal class GainRangingChannel : IGainRangingChannel
    {
        private ushort ifAttenValue;
        private ushort ifGainRangingValue;
        private Validator<ushort> ifAttenValidator;
        private Validator<ushort> ifGainRangingValidator;
        private MTEnum.GainRangingChannelEnum measChannel;
        private IIGainRanging parent;
        private MTEnum.ValleNor m_ValleNor = AC_MiddleTierPublic.MTEnum.ValleNor.Unknown;

        public MTEnum.GainRangingChannelEnum MeasChannel
        {
            get
            {
                return this.measChannel;
            }
            set
            {
                this.measChannel = value;
            }
        }

        internal IIGainRanging Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }

        internal Validator<ushort> IFAttenValidator
        {
            get
            {
                return this.ifAttenValidator;
            }
            set
            {
                this.ifAttenValidator = value;
            }
        }

        internal Validator<ushort> IFGainRangingValidator
        {
            get
            {
                return this.ifGainRangingValidator;
            }
            set
            {
                this.ifGainRangingValidator = value;
            }
        }

        public GainRangingChannel(IIGainRanging parent, MTEnum.GainRangingChannelEnum measChan, MTEnum.ValleNor enumValleNor)
        {
            this.Parent = parent;
            m_ValleNor = enumValleNor;
            this.MeasChannel = measChan;
            // The attenuator is limited to 0 or 1 on every model.
            this.IFAttenValidator = new RangeValidator<ushort>(new ValidationSpec<ushort>(ushort.MinValue, ((byte) 1)));
            // Only SiNA, SiNA_F and VNA get a gain validator; for any other model it stays null,
            // and setting IFGainRangingValue then throws from Validate.
            if (m_ValleNor == MTEnum.ValleNor.SiNA)
            {
                // SiNA accepts gain values 0 to 255.
                this.IFGainRangingValidator = new RangeValidator<ushort>(new ValidationSpec<ushort>(ushort.MinValue, ((byte) 0xff)));
            }
            else if ((m_ValleNor == MTEnum.ValleNor.SiNA_F) || m_ValleNor == MTEnum.ValleNor.VNA)
            {
                // SiNA_F and VNA accept gain values 0 to 7.
                this.IFGainRangingValidator = new RangeValidator<ushort>(new ValidationSpec<ushort>(ushort.MinValue, ((byte) 7)));
            }
        }

        public ushort IFAttenValue
        {
            get
            {
                return this.ifAttenValue;
            }
            set
            {
                ushort validatedValue = value;
                // Writing the value already held does nothing: no event and no config resend.
                if (this.ifAttenValue != value)
                {
                    try
                    {
                        // Validate may hand back an adjusted value in validatedValue, and that value is
                        // the one stored.
                        this.IFAttenValidator.Validate(value, out validatedValue);
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                    // Reached only when validation succeeded, so a rejected value is neither
                    // stored nor notified.
                    this.ifAttenValue = validatedValue;
                    this.Parent.FireAttenuatorChangeEvent(this.MeasChannel);
                }
            }
        }

        public ushort IFGainRangingValue
        {
            get
            {
                return this.ifGainRangingValue;
            }
            set
            {
                ushort validatedValue = value;
                // A model without a gain validator (see the constructor) keeps the value: it is
                // stored before Validate's null reference reaches the caller.
                bool validated = this.IFGainRangingValidator == null;
                // Unlike the attenuator, this has no equality check, so every valid write raises the
                // event and queues a config send.
                try
                {
                    try
                    {
                        this.IFGainRangingValidator.Validate(value, out validatedValue);
                        validated = true;
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                }
                finally
                {
                    // Runs on failure as well, so validatedValue is stored and the parent notified only
                    // when validation succeeded or there is no validator.
                    if (validated)
                    {
                        this.ifGainRangingValue = validatedValue;
                        this.Parent.FireGainRangingChangeEvent(this.MeasChannel);
                    }
                }
            }
        }
    }
}
