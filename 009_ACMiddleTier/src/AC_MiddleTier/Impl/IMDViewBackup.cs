/*
 * Keeps a per-channel snapshot of settings that SaveSetupWhenIMDisOn reads from the live channel
 * and RecallSetupWhenIMDIsOff writes back later. The save pass records calibration status,
 * embedding state, per-trace time-domain modes, sweep time, impedance transformation, RF combiner
 * switch, power slope and linear-frequency settings. It then switches off calibration, embedding,
 * time domain, sweep time, impedance transformation and power slope on the channel.
 * Internal-source state is copied only when the SecondSource_031 option is present. The snapshot
 * can also be copied from another backup, reset to defaults, or serialized as named entries that
 * do not include the channel number.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implements ISerializable, so the formatter uses the protected constructor and GetObjectData,
    /// which exchange named entries, instead of copying each field.
    /// </summary>
    [Serializable]
    internal class IMDViewBackup : 
        AC_MiddleTierPublic.IIMDViewBackup, 
        ISerializable
    {
        /// <summary>
        /// Selects which live channel CChannel resolves to. It is not serialized, so a deserialized
        /// instance keeps the enum's default value until ChannelNum is set.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Calibration status captured at save time. Save and recall both leave it out of step with
        /// the channel while a receiver calibration is in process.
        /// </summary>
        private bool rfCalStatus;
        /// <summary>
        /// The three trigger types start as TRIG_TYPE_POINT. They are written to the global trigger
        /// only when no displayed channel is in IMD.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TriggerType manualTriggerType = 
            AC_MiddleTierPublic.MTEnum.TriggerType.TRIG_TYPE_POINT;
        private AC_MiddleTierPublic.MTEnum.TriggerType gpibTriggerType = 
            AC_MiddleTierPublic.MTEnum.TriggerType.TRIG_TYPE_POINT;
        private AC_MiddleTierPublic.MTEnum.TriggerType externalTriggerType = 
            AC_MiddleTierPublic.MTEnum.TriggerType.TRIG_TYPE_POINT;
        private bool edeIsOn;
        /// <summary>
        /// Indexed by (int)TraceNum in save and recall, so its length must exceed every trace
        /// number that has a TimeDomain.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TDModeEnum[] timeDomainMode;

        private bool sweepTimeIsOn;

        private bool impedanceTransformationIsAppy;

        private bool rfCombinerSwitch;

        /// <summary>
        /// Created as the concrete LinearFreqBackup. InitializeFromClone, SetToDefault and
        /// SaveSetupWhenIMDisOn cast it back to that type.
        /// </summary>
        private AC_MiddleTierPublic.ILinearFreqBackup linearFreqBackup;

        private bool applyPowerSlope; 

        private AC_MiddleTierPublic.IInternalSrcChanConfigCollection internalSrcControl; 

        /// <summary>
        /// Sizes the time-domain array to MEAS_MAX_NUM_OF_TRACES and builds the nested
        /// linear-frequency and internal-source objects. The deserialization path never runs this
        /// constructor.
        /// </summary>
        public IMDViewBackup(AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
            this.timeDomainMode = new AC_MiddleTierPublic.MTEnum.TDModeEnum[
                (int)AC_MiddleTierPublic.MTEnum.MeasurementEnum.MEAS_MAX_NUM_OF_TRACES];

            this.linearFreqBackup = 
                new LinearFreqBackup(chanNum);

            InternalSrcChanConfigCollection srcChannConfigCollection =
                new InternalSrcChanConfigCollection(chanNum, 2);

            // Adds one InternalSrcChanConfig for each IntSrcEnum value from SRC1 up to, but not
            // including, MAX. The loop steps by one, so it assumes the values in that range are
            // contiguous.
            for (AC_MiddleTierPublic.MTEnum.IntSrcEnum i = AC_MiddleTierPublic.MTEnum.IntSrcEnum.SRC1;
                i < AC_MiddleTierPublic.MTEnum.IntSrcEnum.MAX; i++)
            {
                InternalSrcChanConfig ch_updater = new InternalSrcChanConfig(i, srcChannConfigCollection);
                srcChannConfigCollection.Sources.Add(ch_updater);
            }

            this.internalSrcControl = srcChannConfigCollection;
        }
        
        public bool ApplyPowerSlope
        {
            get { return this.applyPowerSlope; }
            set { this.applyPowerSlope = value; }
        }

        /// <summary>
        /// Walks every entry and matches each by name. Unknown names are ignored, and missing names
        /// leave the field at its initializer: trigger types stay TRIG_TYPE_POINT, flags stay
        /// false, and the array and the nested objects stay null. An exception is logged and ends
        /// the walk, so fields set before it keep their values.
        /// </summary>
        protected IMDViewBackup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Enumerating the entries, rather than asking for each name, means an absent name
                // raises no exception.
                System.Runtime.Serialization.SerializationInfoEnumerator Enumerator = 
                    info.GetEnumerator();
                while (Enumerator.MoveNext())
                {
                    SerializationEntry SerItem = Enumerator.Current;
                    switch (SerItem.Name)
                    {
                        case "RFCalStatus":
                            this.rfCalStatus = (bool)SerItem.Value;
                            break;
                        case "EDEIsOn":
                            this.edeIsOn = (bool)SerItem.Value;
                            break;
                        case "TimeDomainMode":
                            // The array keeps whatever length was serialized. It is not resized to
                            // MEAS_MAX_NUM_OF_TRACES.
                            this.timeDomainMode =
                                (AC_MiddleTierPublic.MTEnum.TDModeEnum[])SerItem.Value;
                            break;
                        case "SweepTimeIsOn":
                            this.sweepTimeIsOn =
                                (bool)SerItem.Value;
                            break;
                        case "ImpedanceTransformationIsAppy":
                            this.impedanceTransformationIsAppy =
                                (bool)SerItem.Value;
                            break;
                        case "ManualTriggerType":
                            this.manualTriggerType = 
                                (AC_MiddleTierPublic.MTEnum.TriggerType)SerItem.Value; 
                            break; 
                        case "GPIBTriggerType":
                            this.gpibTriggerType = 
                                (AC_MiddleTierPublic.MTEnum.TriggerType)SerItem.Value;
                            break; 
                        case "ExternalTriggerType":
                            this.externalTriggerType =
                                (AC_MiddleTierPublic.MTEnum.TriggerType)SerItem.Value;
                            break; 
                        case "LinearFreqBackup":
                            this.linearFreqBackup = (AC_MiddleTierPublic.ILinearFreqBackup)SerItem.Value;
                            break;
                        case "ApplyPowerSlope":
                            this.applyPowerSlope = (bool)SerItem.Value;
                            break;
                        case "RFCombinerSwitch":
                            this.rfCombinerSwitch = (bool)SerItem.Value;
                            break;
                        case "InternalSrcChanConfigCollection":
                            this.internalSrcControl = 
                                (AC_MiddleTierPublic.IInternalSrcChanConfigCollection)SerItem.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IIMDViewBackup",
                    exp);
            }
        }

        /// <summary>
        /// Writes twelve entries under the same names the deserialization constructor reads. Any
        /// exception is swallowed, so a failure part-way leaves only the entries added before it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("RFCalStatus", this.rfCalStatus);
                info.AddValue("EDEIsOn", this.edeIsOn);
                info.AddValue("TimeDomainMode", this.timeDomainMode);
                info.AddValue("SweepTimeIsOn", this.sweepTimeIsOn);
                info.AddValue("ImpedanceTransformationIsAppy", this.impedanceTransformationIsAppy);
                info.AddValue("ManualTriggerType", this.manualTriggerType);
                info.AddValue("GPIBTriggerType", this.gpibTriggerType);
                info.AddValue("ExternalTriggerType", this.externalTriggerType);
                info.AddValue("LinearFreqBackup", this.linearFreqBackup);
                info.AddValue("ApplyPowerSlope", this.applyPowerSlope);
                info.AddValue("RFCombinerSwitch", this.rfCombinerSwitch);
                info.AddValue("InternalSrcChanConfigCollection", this.internalSrcControl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looked up from the SystemControl singleton on every access, so changing ChannelNum
        /// retargets all later save and recall calls.
        /// </summary>
        private AC_MiddleTierPublic.IChannel CChannel
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[this.chanNum];
            }
        }

        /// <summary>
        /// A null clone resets this instance through SetToDefault. Otherwise the values are copied
        /// field by field, and the two nested objects copy through their own InitializeFromClone.
        /// An exception stops the copy at that field: earlier fields hold the clone's values and
        /// later ones keep their old values, with nothing logged.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.IIMDViewBackup clone)
        {
            try
            {
                if (clone != null)
                {
                    try
                    {
                        this.rfCalStatus = clone.RFCalStatus;
                        this.edeIsOn = clone.EDEIsOn;
                        this.timeDomainMode = clone.TimeDomainMode;
                        this.sweepTimeIsOn = clone.SweepTimeIsOn;
                        this.impedanceTransformationIsAppy = clone.ImpedanceTransformationIsAppy;
                        this.manualTriggerType = clone.ManualTriggerType;
                        this.gpibTriggerType = clone.GPIBTriggerType;
                        this.externalTriggerType = clone.ExternalTriggerType;
                        ((LinearFreqBackup)this.linearFreqBackup).InitializeFromClone(
                            clone.LinearFreqBackup);
                        this.applyPowerSlope = clone.ApplyPowerSlope;
                        this.rfCombinerSwitch = clone.RFCombinerSwitch;
                        // A clone without internal-source state leaves the current collection
                        // untouched.
                        if (clone.InternalSrcControl != null)
                        {
                            ((InternalSrcChanConfigCollection)this.internalSrcControl).InitializeFromClone(
                                clone.InternalSrcControl);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears every flag and sets each time-domain entry to TD_OFF. The trigger types and the
        /// channel number are left as they are.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.rfCalStatus = false;
                this.edeIsOn = false;
                // If the array is null, as after deserializing without a TimeDomainMode entry,
                // this loop throws. The outer catch then skips the remaining resets.
                for (int i = 0; i < this.timeDomainMode.GetLength(0); i++)
                {
                    this.timeDomainMode[i] = AC_MiddleTierPublic.MTEnum.TDModeEnum.TD_OFF;
                }
                this.sweepTimeIsOn = false;
                this.impedanceTransformationIsAppy = false;

                ((LinearFreqBackup)this.linearFreqBackup).SetToDefault();
                this.applyPowerSlope = false;
                this.rfCombinerSwitch = false;

                // Runs in its own try, so a failure resetting internal-source state is logged
                // without undoing the resets already made.
                try
                {
                    ((InternalSrcChanConfigCollection)this.internalSrcControl).SetToDefault();
                }
                catch (Exception exp)
                {
                    MtELWrapper.WriteErrorToEventLog(
                        "Exception caught in SetToDefault of IMDViewBackup when" +
                        " trying to default intSrcChanConfigCollection.", exp);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changing this retargets CChannel, so later saves and recalls use the new channel.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ChannelEnum ChannelNum
        {
            get 
            { 
                return this.chanNum; 
            }
            set 
            { 
                this.chanNum = value; 
            }
        }

        public AC_MiddleTierPublic.MTEnum.TriggerType ManualTriggerType
        {
            get 
            {
                return this.manualTriggerType; 
            }
            set 
            { 
                this.manualTriggerType = value; 
            }
        }

        public AC_MiddleTierPublic.MTEnum.TriggerType GPIBTriggerType
        {
            get
            {
                return this.gpibTriggerType; 
            }
            set
            { 
                this.gpibTriggerType = value; 
            }
        }

        public AC_MiddleTierPublic.MTEnum.TriggerType ExternalTriggerType
        {
            get
            {
                return this.externalTriggerType; 
            }
            set
            { 
                this.externalTriggerType = value; 
            }
        }

        public bool RFCalStatus
        {
            get 
            {
                return this.rfCalStatus; 
            }
            set 
            { 
                this.rfCalStatus = value; 
            }
        }

        public bool EDEIsOn
        {
            get 
            { 
                return this.edeIsOn; 
            }
            set 
            { 
                this.edeIsOn = value; 
            }
        }

        /// <summary>
        /// A replacement array must still cover every trace number that SaveSetupWhenIMDisOn and
        /// RecallSetupWhenIMDIsOff index.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TDModeEnum[] TimeDomainMode
        {
            get 
            {
                return this.timeDomainMode; 
            }
            set 
            { 
                this.timeDomainMode = value; 
            }
        }

        public bool SweepTimeIsOn
        {
            get 
            {
                return this.sweepTimeIsOn; 
            }
            set 
            { 
                this.sweepTimeIsOn = value; 
            }
        }

        public bool ImpedanceTransformationIsAppy
        {
            get 
            {
                return this.impedanceTransformationIsAppy; 
            }
            set 
            { 
                this.impedanceTransformationIsAppy = value; 
            }
        }

        public bool RFCombinerSwitch
        {
            get { return this.rfCombinerSwitch; }
            set { this.rfCombinerSwitch = value; }
        }

        /// <summary>
        /// Runs only when no displayed channel is in IMD. It then copies the current global manual,
        /// GPIB and external trigger types into the IMDBackup of each channel's current
        /// application, from CHAN_ONE up to, but not including, CHAN_MAX. Otherwise it changes
        /// nothing.
        /// </summary>
        internal void UpdateAllChannelIfThereIsOnlyOneChannelInIMDMode()
        {
            bool isIMDMode = SystemControl.Instance.AnyDisplayChannelInIMD();
            if (!isIMDMode)
            {
                for (AC_MiddleTierPublic.MTEnum.ChannelEnum i =
                    AC_MiddleTierPublic.MTEnum.ChannelEnum.CHAN_ONE;
                    i < AC_MiddleTierPublic.MTEnum.ChannelEnum.CHAN_MAX; i++)
                {
                    SystemControl.Instance.ChannelCollection[
                        (int)i].CurrentApplication.IMDBackup.ManualTriggerType =
                        SystemControl.Instance.Trigger.ManualTriggerType;
                    SystemControl.Instance.ChannelCollection[
                        (int)i].CurrentApplication.IMDBackup.GPIBTriggerType =
                        SystemControl.Instance.Trigger.GPIBTriggerType;
                    SystemControl.Instance.ChannelCollection[
                        (int)i].CurrentApplication.IMDBackup.ExternalTriggerType =
                        SystemControl.Instance.Trigger.ExternalTriggerType;
                }
            }
        }

        /// <summary>
        /// Each setting is read before it is switched off, so the stored value reflects the channel
        /// as it was. For example, with embedding on, edeIsOn becomes true and then IsOn is set
        /// false; a later recall sets IsOn back to true.
        /// </summary>
        public void SaveSetupWhenIMDisOn()
        {
            IIApplicationAccessPoint ch = 
                ((ApplicationBase)this.CChannel.CurrentApplication).ChannelComponents;
            
            // While a receiver calibration is in process, the earlier rfCalStatus is kept. That
            // stored value still decides whether CalStatus is cleared further down.
            if (!((IMDView)ch.IMDViewSetup).IsIMDRcvrCalInProcess)
            {
                this.rfCalStatus = ch.TrCalibrator.CalStatus;
            }

            this.edeIsOn = ch.EmbeddingDeembedding.IsOn;

            // The RF combiner switch is only recorded here; this method does not change it.
            this.rfCombinerSwitch = this.CChannel.RFCombinerSwitchOn;

            // Traces whose TimeDomain is null are skipped, and their array slots keep their
            // previous values.
            foreach (AC_MiddleTierPublic.ITrace ch_updater in ch.TraceCollection)
            {
                if (ch_updater.TimeDomain != null)
                {
                    timeDomainMode[(int)ch_updater.TraceNum] =
                        ch_updater.TimeDomain.DomainType;
                    if (ch_updater.TimeDomain.DomainType != AC_MiddleTierPublic.MTEnum.TDModeEnum.TD_OFF)
                    {
                        ch_updater.TimeDomain.DomainType = AC_MiddleTierPublic.MTEnum.TDModeEnum.TD_OFF;
                    }
                }
            }

            // Sweep time is read through TransmisionReflection rather than CurrentApplication.
            // RecallSetupWhenIMDIsOff writes it back through the same path.
            this.sweepTimeIsOn = ((ApplicationBase)this.CChannel.TransmisionReflection).SweepTime.EnableSweepTime;

            this.impedanceTransformationIsAppy = ((ApplicationBase)CChannel.CurrentApplication).ChannelComponents.ImpedanceTransformation.IsApply;

            if (this.edeIsOn)
            {
                ch.EmbeddingDeembedding.IsOn = false;
            }
            if (this.rfCalStatus)
            {
                ch.TrCalibrator.CalStatus = false;
            }
            if (this.sweepTimeIsOn)
            {
                ((ApplicationBase)this.CChannel.TransmisionReflection).SweepTime.EnableSweepTime = false;
            }
            if (this.impedanceTransformationIsAppy)
            {
                ((ApplicationBase)CChannel.CurrentApplication).ChannelComponents.ImpedanceTransformation.IsApply = false;
            }
            // The null check matters after deserialization without a LinearFreqBackup entry. The
            // cast still requires the concrete LinearFreqBackup type.
            if (this.linearFreqBackup != null)
            {
                ((LinearFreqBackup)this.linearFreqBackup).SaveSetup(ch);
            }

            this.applyPowerSlope = this.CChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn;
            if (this.applyPowerSlope)
            {
                this.CChannel.CurrentApplication.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = false;
            }

            // Runs after this channel's settings have been captured, so every channel's backup
            // records the trigger types in force at this point.
            this.UpdateAllChannelIfThereIsOnlyOneChannelInIMDMode();

            // Copies internal-source state from the live channel into the backup.
            // RecallSetupWhenIMDIsOff copies it in the other direction.
            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                try
                {
                    ((InternalSrcChanConfigCollection)this.InternalSrcControl).
                        InitializeFromCloneSrcState(CChannel.InternalSrcControl);
                }
                catch (Exception exp)
                {
                    MtELWrapper.WriteErrorToEventLog(
                        "Exception caught in SaveSetupWhenIMDisOn for InternalSrcControl in IMDViewBackup.", exp);
                }
            }

        }

        /// <summary>
        /// Everything runs inside one outer try, so an exception in any step is logged and the
        /// remaining restores are skipped. The linear-frequency recall and the internal-source copy
        /// each have their own try, so their failures do not stop the rest.
        /// </summary>
        public void RecallSetupWhenIMDIsOff()
        {
            try
            {
                IIApplicationAccessPoint ch =
                    ((ApplicationBase)this.CChannel.CurrentApplication).ChannelComponents;

                try
                {
                    // The linear-frequency settings are recalled only when the sweep mode is
                    // SM_UP_DOWN; other sweep modes leave them as they are.
                    if (ch.IMDViewSetup.SweepMode ==
                        AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.SM_UP_DOWN)
                    {
                        this.linearFreqBackup.RecallSetup();
                    }
                }
                catch (Exception exp)
                {
                    MtELWrapper.WriteErrorToEventLog(
                        "Exception caught in RecallSetupWhenIMDIsOff when trying to recall linearFreqBackup.", exp);
                }

                // Mirrors the save pass: calibration status is left alone while a receiver
                // calibration is in process.
                if (!((IMDView)ch.IMDViewSetup).IsIMDRcvrCalInProcess)
                {
                    ch.TrCalibrator.CalStatus = this.rfCalStatus;
                }

                this.CChannel.RFCombinerSwitchOn = this.rfCombinerSwitch;

                ch.EmbeddingDeembedding.IsOn = this.edeIsOn;

                // Restores each trace's mode from the slot at its trace number. Traces with a null
                // TimeDomain are skipped.
                foreach (AC_MiddleTierPublic.ITrace ch_updater in ch.TraceCollection)
                {
                    if (ch_updater.TimeDomain != null)
                    {
                        ch_updater.TimeDomain.DomainType = this.timeDomainMode[(int)ch_updater.TraceNum];
                    }
                }

                ((ApplicationBase)this.CChannel.TransmisionReflection).SweepTime.EnableSweepTime = this.sweepTimeIsOn;

                ch.ImpedanceTransformation.IsApply = this.impedanceTransformationIsAppy;

                // The trigger types are global. They are restored only when no displayed channel
                // remains in IMD, so channels still in IMD keep the current trigger types.
                if (!SystemControl.Instance.AnyDisplayChannelInIMD())
                {
                    SystemControl.Instance.Trigger.ManualTriggerType = this.manualTriggerType;
                    SystemControl.Instance.Trigger.GPIBTriggerType = this.gpibTriggerType;
                    SystemControl.Instance.Trigger.ExternalTriggerType = this.externalTriggerType;
                }

                ch.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = this.applyPowerSlope;

                // Copies the stored internal-source state back onto the live channel, in reverse
                // of the save pass.
                if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                {
                    try
                    {
                        ((InternalSrcChanConfigCollection)this.CChannel.InternalSrcControl).
                            InitializeFromCloneSrcState(this.InternalSrcControl);
                    }
                    catch (Exception exp)
                    {
                        MtELWrapper.WriteErrorToEventLog(
                            "Exception caught in RecallSetupWhenIMDIsOff for InternalSrcControl in IMDViewBackup.", exp);
                    }
                }

            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallSetupWhen IMDIsOff.", exp);
            }
        }

        /// <summary>
        /// Read-only; the object is created by the constructor or deserialization and is not
        /// replaced by callers.
        /// </summary>
        public AC_MiddleTierPublic.ILinearFreqBackup LinearFreqBackup
        {
            get { return this.linearFreqBackup; }
        }

        /// <summary>
        /// A value that is not an InternalSrcChanConfigCollection makes the casts in
        /// InitializeFromClone, SetToDefault and SaveSetupWhenIMDisOn throw, and each of those
        /// methods catches the exception.
        /// </summary>
        public AC_MiddleTierPublic.IInternalSrcChanConfigCollection InternalSrcControl
        {
            get
            {
                return this.internalSrcControl; 
            }
            set
            {
                this.internalSrcControl = value;
            }
        }
    }    
}
