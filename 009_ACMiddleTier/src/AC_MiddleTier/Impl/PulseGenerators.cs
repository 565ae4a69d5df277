/*
 * Holds one pulse generator's setup: its enable state, polarity, label, mode, four individual
 * pulses and a burst setup. All of these are tied to a parent digitizer setup that supplies the
 * repetition interval and the creation type. The constructor and SetToDefault build the pulses in
 * order because each new pulse looks up the one before it in this generator's list. Mode decides
 * what Validate checks: the burst setup in TrueBurst mode, or the first one to four pulses in the
 * wide modes. Enabling a generator while a measurement is being created runs that validation and
 * rolls back on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Represents the setup information per pulse generator.
    /// </summary>
    #region PulseGenerators
    [Serializable]
    internal class PulseGenerators : IPulseGenerator, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        public PulseGenerators(PulseGeneratorName name, AbstractIFDigitizerSetup parent)
        {
            pgName = name;
            label = name.ToString();
            this.parent = parent;
            // The burst setup uses identifier 0, so it gets the first-pulse delay spec and has no
            // preceding pulse.
            trueBurstSetup = new TrueBurstSetup(1.0e-06, 0.0, this, 0);
            // The list must exist before the pulses are built, because each PulseInfo with an
            // identifier above 0 reads the previous entry from it in its constructor.
            pulseInfo = new List<IPulseInfo>();
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 0.0, this, 0));
            // The defaults are 1 µs wide pulses starting at 0, 2, 4 and 6 µs, so each ends 1 µs
            // before the next begins.
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 2.0e-06, this, 1));
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 4.0e-06, this, 2));
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 6.0e-06, this, 3));
        }

        internal void SetPulseInfoDefault()
        {
            // Only the label is reset here, back to the generator's name; the pulses and other
            // settings are left alone.
            label = pgName.ToString();
        }

        /// <summary>
        /// enable reading of setup from serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        #region SERIALIZATION
        protected PulseGenerators(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            //Reset the property value using the GetValue method.
            try
            {
                // The generator name and parent are not stored, so after deserialization pgName
                // keeps its default and parent stays null here. On failure, fields already read
                // keep their values, the rest keep their initializers, and the system flag is
                // raised.
                isEnable = info.GetBoolean("IsEnable");
                isInvertPolarity = info.GetBoolean("IsInverted");
                label = info.GetString("Label");
                mode = (PulseGeneratorMode)info.GetValue("Mode", typeof(PulseGeneratorMode));
                pulseInfo = (List<IPulseInfo>)info.GetValue("PulseInfo", typeof(List<IPulseInfo>));
                trueBurstSetup = (ITrueBurstSetup)info.GetValue("TrueBurst", typeof(ITrueBurstSetup));
            }
            catch (Exception)
            {
                SystemControl.Instance.SerializationException = true;
            }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // The keys must match the ones read back by the deserialization constructor.
                info.AddValue("IsEnable", isEnable);
                info.AddValue("IsInverted", isInvertPolarity);
                info.AddValue("Label", label);
                info.AddValue("Mode", mode);
                info.AddValue("PulseInfo", pulseInfo);
                info.AddValue("TrueBurst", trueBurstSetup);
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }
        #endregion

        /// <summary>
        /// Setting the object to be Default for the case of creating New Meas.
        /// </summary>

        internal void SetToDefault()
        {
            isEnable = false;
            isInvertPolarity = false;
            label = pgName.ToString();
            mode = PulseGeneratorMode.SingleWide;
            // Clearing first and then re-adding in identifier order lets each new pulse link to
            // the one just added before it.
            pulseInfo.Clear();
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 0.0, this, 0));
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 2.0e-06, this, 1));
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 4.0e-06, this, 2));
            pulseInfo.Add((IPulseInfo)new PulseInfo(1.0e-06, 6.0e-06, this, 3));

            ((TrueBurstSetup)trueBurstSetup).SetToDefault();
        }

        /// <summary>
        /// Initializes the Pulse Generator object from the clone
        /// </summary>
        /// <param name="clone"></param>

        internal void InitializeFromClone(IPulseGenerator clone)
        {
            try
            {
                // A null clone throws on this first access, and the catch swallows it, leaving the
                // generator unchanged.
                isEnable = clone.IsEnable;
                isInvertPolarity = clone.IsInvertedPolarity;
                label = clone.Label;
                mode = clone.Mode;
                ((TrueBurstSetup)trueBurstSetup).InitializeFromClone(clone.BurstSetup);
                // Pulses are copied by index up to the clone's count. If the clone has more
                // entries than this list, the out-of-range index throws and the catch keeps the
                // pulses already copied.
                for (int i = 0; i < clone.PulseInfo.Count; i++)
                {
                    ((PulseInfo)this.PulseInfo[i]).InitializeFromClone(clone.PulseInfo[i]);
                }
            }
            catch (Exception)
            {
                // Exceptions handled at the ChannelControl level.
            }
        }

        #region Private Member Definitions.
        /// <summary>
        /// Set only by the constructor and not serialized.
        /// </summary>
        private PulseGeneratorName pgName;
        private bool isEnable;
        private bool isInvertPolarity;
        internal AbstractIFDigitizerSetup Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        private ITrueBurstSetup trueBurstSetup;
        private PulseGeneratorMode mode = PulseGeneratorMode.SingleWide;
        private string label = "";
        private AbstractIFDigitizerSetup parent;
        private List<IPulseInfo> pulseInfo;
        #endregion

        #region IPulseGenerator Members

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

        public PulseGeneratorName GeneratorAssignedName
        {
            get
            {
                return this.pgName;
            }
        }

        public bool IsEnable
        {
            get
            {
                return this.isEnable;
            }
            set
            {
                try
                {
                    // The old value is kept so that a rejected enable can be undone.
                    bool enableversion = isEnable;
                    // Setting the same value does nothing, so validation runs only on a real
                    // change.
                    if (isEnable != value)
                    {
                        isEnable = value;
                        // In the case of creating a measurement, validate everything every time it 
                        // is modified.
                        if (this.Parent.CreationType == CreationType.CreateNew)
                        {
                            string strErr = "";
                            // Validation covers the whole generator for its current mode, not just
                            // the enable flag. A failure restores the old state and throws
                            // VNAArgumentException.
                            PulseValidStatus valid = this.Validate(ref strErr);
                            if (valid != PulseValidStatus.IsValid)
                            {
                                isEnable = enableversion;
                                throw new VNAArgumentException(ExceptionEnum.INVALIDTIME, strErr, "There are some invalid values.");
                            }
                        }
                    }
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
            }
        }

        public bool IsInvertedPolarity
        {
            get
            {
                return this.isInvertPolarity;
            }
            set
            {
                this.isInvertPolarity = value;
            }
        }

        public PulseGeneratorMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }
        public double DutyCycle
        {
            get
            {
                // This is the percentage of the repetition interval taken by the first pulse, so a
                // 1 µs width at a 10 µs interval gives 10. A zero interval gives an infinite or
                // NaN result rather than an exception.
                return this.PulseInfo[0].Width / Parent.RepetitionInterval * 100;
            }
        }

        public List<IPulseInfo> PulseInfo
        {
            get
            {
                // Returns the list itself, so callers can change pulses in place.
                return pulseInfo;
            }
        }

        public ITrueBurstSetup BurstSetup
        {
            get
            {
                return trueBurstSetup;
            }
        }
        internal PulseValidStatus Validate(ref string err)
        {
            PulseValidStatus valid = PulseValidStatus.IsValid;
            // Each wide mode requires its first n pulses to be valid; for example, DoubleWide
            // fails if either of the first two fails. A pulse's validity includes spacing from the
            // pulse before it, so their order matters.
            switch (this.mode)
            {
                case PulseGeneratorMode.TrueBurst:
                    if (BurstSetup.IsValid == false)
                    {
                        valid = PulseValidStatus.InvalidBurstParameter;
                    }
                    break;
                case PulseGeneratorMode.SingleWide:
                    if (this.PulseInfo[0].IsValid == false)
                    {
                        valid = PulseValidStatus.InvalidPulseWidth;
                    }
                    break;
                case PulseGeneratorMode.DoubleWide:
                    if (this.PulseInfo[0].IsValid == false ||
                       this.PulseInfo[1].IsValid == false)
                    {
                        valid = PulseValidStatus.InvalidPulseWidth;
                    }
                    break;
                case PulseGeneratorMode.TripleWide:
                    if (this.PulseInfo[0].IsValid == false ||
                        this.PulseInfo[1].IsValid == false ||
                        this.PulseInfo[2].IsValid == false)
                    {
                        valid = PulseValidStatus.InvalidPulseWidth;
                    }
                    break;
                case PulseGeneratorMode.QuadWide:
                    if (this.PulseInfo[0].IsValid == false ||
                        this.PulseInfo[1].IsValid == false ||
                        this.PulseInfo[2].IsValid == false ||
                        this.PulseInfo[3].IsValid == false)
                    {
                        valid = PulseValidStatus.InvalidPulseWidth;
                    }
                    break;

                // Any other mode is reported valid.
                default:
                    // Catch Case
                    break;
            }

            return valid;
        }
        #endregion
    }
    #endregion
}
