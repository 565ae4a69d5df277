using System;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One port's source power in a channel's frequency sweep: the source power, its slope, the
    /// flatness cal on the port, and the power that reaches the port after the port's step
    /// attenuator (the system port's test attenuator, in dB). A change goes through the
    /// collection's validator, raises its actions on the channel's action class and the
    /// collection's port events.
    /// </summary>
    [Serializable]
    internal class PortPower : IPortPower
    {
        private MTEnum.PortNumberEnum portNum;
        private float sourcePower;
        private float sourcePowerAbove54G;
        private float slope;
        private bool isFlatnessCal;
        private bool flatnessCalExists;
        private bool slopeSent;
        private IFlatTestPortCalibration flatTestPort;
        [NonSerialized] private NetworkExtractPowerCal nwExtractPowerCal;
        [NonSerialized]
        private PortPowerCollection parent;
        [NonSerialized]
        private IIActionClass actionClass;

        public PortPower(MTEnum.PortNumberEnum portNum, PortPowerCollection parent)
            : this(portNum)
        {
            this.parent = parent;
        }

        protected PortPower(MTEnum.PortNumberEnum portNum)
        {
            this.portNum = portNum;
        }

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        internal PortPowerCollection Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
        }

        public float SourcePower
        {
            get { return sourcePower; }
            set
            {
                float result = sourcePower;
                try
                {
                    if (parent != null && parent.PowerValidator != null)
                        parent.PowerValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    if (result != sourcePower)
                    {
                        sourcePower = result;
                        Changed(parent != null && parent.PowerValidator != null ? parent.PowerValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.Clear);
                        if (parent != null)
                        {
                            parent.OnPortSourcePower(this);
                            parent.OnPortEffectivePower(this);
                        }
                    }
                }
            }
        }

        public float SourcePowerAbove54G
        {
            get { return sourcePowerAbove54G; }
            set
            {
                if (sourcePowerAbove54G != value)
                {
                    sourcePowerAbove54G = value;
                    Changed(parent != null && parent.PowerValidator != null ? parent.PowerValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.Clear);
                }
            }
        }

        public float Slope
        {
            get { return slope; }
            set
            {
                if (slope != value)
                {
                    slope = value;
                    Changed(ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList);
                    if (parent != null)
                        parent.OnPortSlope(this);
                }
            }
        }

        public bool IsFlatnessCal
        {
            get { return isFlatnessCal; }
            set
            {
                if (isFlatnessCal != value)
                {
                    isFlatnessCal = value;
                    Changed(ActionBitField.Flag.SendPowerList);
                    if (parent != null)
                        parent.OnPortFlatnessCalMode(this);
                }
            }
        }

        /// <summary>
        /// The flatness correction is applied when it is on and a flatness cal exists.
        /// </summary>
        public bool IsFlatnessCalApplied
        {
            get { return isFlatnessCal && flatnessCalExists; }
        }

        public void SetFlatnessCalExistFlag(bool exists)
        {
            flatnessCalExists = exists;
        }

        public IFlatTestPortCalibration FlatTestPort
        {
            get { return flatTestPort; }
            set { flatTestPort = value; }
        }

        public INetworkExtractPowerCal NWExtractPowerCal
        {
            get
            {
                // The network extraction works on the port's flat test port (power) cal; it is
                // made the first time it is asked for.
                if (nwExtractPowerCal == null && flatTestPort is BasePowerMeterCal)
                    nwExtractPowerCal = new NetworkExtractPowerCal((BasePowerMeterCal)flatTestPort);
                return nwExtractPowerCal;
            }
        }

        /// <summary>
        /// The system port's attenuators.
        /// </summary>
        public IAttenuation Attenuation
        {
            get
            {
                ISystemControl sysCtrl = SysCtrl;
                if (sysCtrl == null || sysCtrl.SystemPortCollection == null)
                    return null;
                ISystemPort port = sysCtrl.SystemPortCollection[portNum];
                return port != null ? port.Attenuation : null;
            }
        }

        public float EffectivePower
        {
            get { return CalculateEffectivePower(sourcePower, TestAttenuator); }
        }

        public float EffectivePowerWithoutAtten
        {
            get { return CalculateEffectivePowerWithoutAtten(sourcePower); }
        }

        /// <summary>
        /// The power at the port for a source power and a step attenuator setting (dB).
        /// </summary>
        internal float CalculateEffectivePower(float srcPwr, int srcAtten)
        {
            return CalculateEffectivePowerWithoutAtten(srcPwr) - srcAtten;
        }

        internal float CalculateEffectivePowerWithoutAtten(float srcPwr)
        {
            return srcPwr;
        }

        protected int TestAttenuator
        {
            get
            {
                IAttenuation atten = Attenuation;
                return atten != null ? atten.TestAttenuator : 0;
            }
        }

        protected ISystemControl SysCtrl
        {
            get { return actionClass != null ? actionClass.ISysCtrl : null; }
        }

        /// <summary>
        /// A slope list goes to the port while the power slope is on, and once more after it is
        /// turned off, to take the slope back out.
        /// </summary>
        internal bool NeedToSendSlope()
        {
            bool slopeOn = parent != null && parent.IsPowerSlopeOn;
            bool need = slopeOn || slopeSent;
            slopeSent = slopeOn;
            return need;
        }

        /// <summary>
        /// Brings the source power into the validator's limits, as they stand now.
        /// </summary>
        internal void RevalidateSourcePower()
        {
            if (parent == null || parent.PowerValidator == null)
                return;
            ValidationSpec<float> spec = parent.PowerValidator.ValidationSpec;
            float power = Math.Min(Math.Max(sourcePower, spec.Min), spec.Max);
            if (power != sourcePower)
            {
                sourcePower = power;
                Changed(spec.ActionNeeded);
                parent.OnPortSourcePower(this);
                parent.OnPortEffectivePower(this);
            }
        }

        internal void InitializeFromClone(IPortPower clone)
        {
            sourcePower = clone.SourcePower;
            sourcePowerAbove54G = clone.SourcePowerAbove54G;
            slope = clone.Slope;
            isFlatnessCal = clone.IsFlatnessCal;
        }

        /// <summary>
        /// Has the channel's action class act on the change (new power list to the DSP …).
        /// </summary>
        protected void Changed(ActionBitField.Flag actions)
        {
            if (actionClass != null)
            {
                actionClass.ActionFlag.SetOn(actions);
                actionClass.SettingChanges();
            }
        }

        /// <summary>
        /// The port's power at each sweep point with the slope applied, then the 9999 terminator
        /// (LinearFrequencySweep.UpdatePowerSlopeList fills it).
        /// </summary>
        internal System.Collections.Generic.List<float> PowerSlopeList { get; } = new System.Collections.Generic.List<float>();

        /// <summary>
        /// For each sweep point, the entry of PowerSlopeList it uses, then the -1 terminator.
        /// </summary>
        internal System.Collections.Generic.List<int> PowerSlopeIndexList { get; } = new System.Collections.Generic.List<int>();
    }
}
