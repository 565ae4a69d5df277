 /*
  * Holds the trigger output settings (mode, polarity and on/off state) and writes them to hardware
  * through the system control's Mobius interface. Availability is decided once in the constructor
  * from the backplane FPGA version, and every setter is a no-op when it is false or the value is
  * unchanged. A real change stores the field, raises the matching event, then calls
  * UpdateTriggerOut, so handlers run before the hardware write. SetToDefault and deserialization
  * assign fields directly and raise no events.
  */
 using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class TriggerOut : MTObjectsWithSystemControl, ITriggerOut, ISerializable
    {
        MTEnum.TriggerType m_mode = MTEnum.TriggerType.Continuous;
        MTEnum.TriggerOutPolarity m_polarity = MTEnum.TriggerOutPolarity.Falling;
        bool m_state = false;
        /// <summary>
        /// Set only in the constructor; it gates every setter, SetToDefault and
        /// InitializeFromClone.
        /// </summary>
        bool m_trigOutAvailable = false;

        public event EventHandler<OneParamEventArg<MTEnum.TriggerType>> TriggerOutTypeChangedEvent;
        public event EventHandler<OneParamEventArg<MTEnum.TriggerOutPolarity>> TriggerOutPolarityChangedEvent;
        public event EventHandler<OneParamEventArg<bool>> TriggerOutStateChangedEvent;

        public MTEnum.TriggerType Mode
        {
            get { return this.m_mode; }
            set
            {
                if (value != m_mode && this.m_trigOutAvailable)
                {
                    this.m_mode = value;
                    // The field is already updated when handlers run, and the hardware write
                    // follows even when there are no subscribers.
                    if (TriggerOutTypeChangedEvent != null)
                    {
                        TriggerOutTypeChangedEvent(this, new OneParamEventArg<MTEnum.TriggerType>(m_mode));
                    }
                    this.UpdateTriggerOut();
                }
            }
        }

        public MTEnum.TriggerOutPolarity Polarity
        {
            get { return this.m_polarity; }
            set
            {
                if (value != m_polarity && this.m_trigOutAvailable)
                {
                    this.m_polarity = value;
                    if (TriggerOutPolarityChangedEvent != null)
                    {
                        TriggerOutPolarityChangedEvent(this, new OneParamEventArg<MTEnum.TriggerOutPolarity>(m_polarity));
                    }
                    this.UpdateTriggerOut();
                }
            }
        }

        public bool State
        {
            get { return this.m_state; }
            set
            {
                if (value != m_state && this.m_trigOutAvailable)
                {
                    this.m_state = value;
                    if (TriggerOutStateChangedEvent != null)
                    {
                        TriggerOutStateChangedEvent(this, new OneParamEventArg<bool>(m_state));
                    }
                    this.UpdateTriggerOut();
                }
            }
        }

        public bool Available
        {
            get { return this.m_trigOutAvailable; }
        }

        public TriggerOut(SystemControl sysControl)
            : base(sysControl)
        {
            try
            {
                // A version of 1.05 leaves the output unavailable while 1.06 or higher enables it;
                // a value that cannot be converted lands in the catch below.
                Double hardwareVersion = Convert.ToDouble(sysControl.Configuration.BackplaneFPGAVersion);

                // If hardware version is greater than 1.05
                if (hardwareVersion >= 1.06)
                {
                    this.m_trigOutAvailable = true;
                }
                else
                {
                    this.m_trigOutAvailable = false;
                }
            }
            catch (Exception)
            {
                // If we can't convert backplane version, trigger out is not available
                this.m_trigOutAvailable = false;
            }
        }

        public void SetToDefault()
        {
            if (m_trigOutAvailable)
            {
                // Writes the fields directly, so no change events fire, then sends a single
                // hardware update.
                this.m_mode = MTEnum.TriggerType.Continuous;
                this.m_state = false;
                this.m_polarity = MTEnum.TriggerOutPolarity.Falling;
                UpdateTriggerOut();
            }
        }

        /// <summary>
        /// Function to send the current trigger out settings to the hardware
        /// </summary>
        private void UpdateTriggerOut()
        {
            byte trigOutData = 0x00;
            // With mode equal to Continuous the difference is 0, so the byte carries only the
            // state bit: state true gives 0x01, false gives 0x00.
            int covToMoibusType = ((int)MTEnum.TriggerType.Continuous) - (int)this.m_mode;
            try
            {
                // Bit 0 is the state; the mode difference is shifted into the bits above it, and
                // polarity is not part of the byte. A negative difference makes Convert.ToByte
                // throw OverflowException, which is logged, and nothing is sent.
                trigOutData = Convert.ToByte(this.m_state);
                trigOutData |= Convert.ToByte(covToMoibusType << 1);
                this.SysCtrl.Mobius.SetTriggerOut(trigOutData);
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Unable to update Trigger Out");
            }
        }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="info">Serialized Info</param>
        /// <param name="context">Stream Context</param>
        protected TriggerOut(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Availability is not read back, so a deserialized object keeps false from the field
            // initializer and its setters ignore changes; a read failure is logged and rethrown,
            // which fails deserialization.
            try
            {
                // Values are assigned to the fields directly, so no change events are raised and
                // nothing is written to the hardware during deserialization.
                this.m_state = info.GetBoolean("State");
                this.m_mode = (MTEnum.TriggerType)info.GetValue("Mode", typeof(MTEnum.TriggerType));
                this.m_polarity = (MTEnum.TriggerOutPolarity)info.GetValue("Polarity", typeof(MTEnum.TriggerOutPolarity));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in DeSerialization of Trigger.", e);

                throw e;
            }
        }

        /// <summary>
        /// Get Object Data for Serialization
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base data is written first; the keys here must match the names read by the
                // deserialization constructor, and any error is only logged, so serialization goes
                // on without these values.
                base.GetObjectData(info, context);

                info.AddValue("Mode", this.m_mode);
                info.AddValue("Polarity", this.m_polarity);
                info.AddValue("State", this.m_state);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of TriggerOut.", e);
            }
        }


        /// <summary>
        /// For cloning
        /// </summary>
        /// <param name="clone">object to clone</param>
        public void InitializeFromClone(ITriggerOut clone)
        {
            if (this.m_trigOutAvailable)
            {
                try
                {
                    // Assigns through the public setters, so each differing value raises its event
                    // and sends its own hardware update, up to three writes in this order;
                    // exceptions from handlers are ignored.
                    this.State = clone.State;
                    this.Mode = clone.Mode;
                    this.Polarity = clone.Polarity;
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
