/*
 * Keeps a channel's per-port power settings as a list indexed by port number, together with the
 * current port, the coupling switch, the slope switch and a range validator for source power. Each
 * PortPower reports its changes back through the On... methods. When coupling is on, these copy
 * the changed port's source power and slope to every other port before the matching event is
 * raised. The action class and channel identity are read from the first port in the list, so
 * action flags and event arguments depend on the list being filled. InitializeFromClone and
 * SetToDefault write the fields directly, so they raise no events and set no action flags.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The source power of each port in a channel's frequency sweep, the current port, the
    /// coupling of the port powers (a coupled change goes to every port) and the power slope.
    /// The source power limits come from the application's configuration (SetPowerValidationSpec).
    /// </summary>
    [Serializable]
    internal class PortPowerCollection : IPortPowerCollection
    {
        /// <summary>
        /// A port's position in the list must equal its port number's integer value, because the
        /// indexer, CurrentPort and the clone copy all rely on that.
        /// </summary>
        private List<IPortPower> portPowers = new List<IPortPower>();
        private MTEnum.PortNumberEnum currentPortNum = MTEnum.PortNumberEnum.A;
        private bool couplePwrItems = true;
        private bool isPowerSlopeOn;
        private RangeValidator<float> powerValidator;
        [NonSerialized]
        private IIApplicationAccessPoint channelObjects;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> CouplePowerItemsChangeEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> PortEffectivePowerEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> PortSlopeEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> PortSourcePowerEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> PortSlopeModeEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<bool>> PortFlatnessCalModeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> CurrentPortChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> RFCombinerStateMismatchCalFileEvent;

        public PortPowerCollection(IIApplicationAccessPoint channelObjects)
        {
            this.channelObjects = channelObjects;
            // The limits start at -30 to 30 until SetPowerValidationSpec overwrites them.
            powerValidator = new RangeValidator<float>(new ValidationSpec<float>(-30.0f, 30.0f,
                ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList | ActionBitField.Flag.SendStartSweep));
        }

        /// <summary>
        /// When this is left null, CurrentPortNum accepts any value without checking it.
        /// </summary>
        internal RangeValidator<MTEnum.PortNumberEnum> CurrentPortNumberValidator { get; set; }

        internal RangeValidator<float> PowerValidator
        {
            get { return powerValidator; }
        }

        internal List<IPortPower> PortPowers
        {
            get { return portPowers; }
            set { portPowers = value; }
        }

        /// <summary>
        /// The source power limits of the application's configuration.
        /// </summary>
        internal void SetPowerValidationSpec(float min, float max)
        {
            // The limits change in place, and source powers already set are not rechecked here;
            // UpdatePortPowerWhenSwitchingToHB3 does that.
            powerValidator.ValidationSpec.Min = min;
            powerValidator.ValidationSpec.Max = max;
        }

        public IPortPower this[MTEnum.PortNumberEnum key]
        {
            // A port number whose integer value is not below the list count throws
            // ArgumentOutOfRangeException from the List.
            get { return portPowers[(int)key]; }
            set { portPowers[(int)key] = value; }
        }

        public IEnumerator<IPortPower> GetEnumerator()
        {
            return portPowers.GetEnumerator();
        }

        public bool IsPowerSlopeOn
        {
            get { return isPowerSlopeOn; }
            set
            {
                if (isPowerSlopeOn != value)
                {
                    isPowerSlopeOn = value;
                    // The power-list flags are set, and the action class is notified, before
                    // listeners hear of the new mode. With no ports, no actions are raised.
                    RaiseActions(ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList);
                    if (PortSlopeModeEvent != null)
                        PortSlopeModeEvent(this, new ThreeParamEventArgs<bool>(value, ChanNum, AppName));
                }
            }
        }

        public bool CouplePwrItems
        {
            get { return couplePwrItems; }
            set
            {
                if (couplePwrItems != value)
                {
                    couplePwrItems = value;
                    // Coupling gives every port the current port's power.
                    if (couplePwrItems)
                        CoupleTo(CurrentPort);
                    if (CouplePowerItemsChangeEvent != null)
                        CouplePowerItemsChangeEvent(this, new ThreeParamEventArgs<bool>(value, ChanNum, AppName));
                }
            }
        }

        public MTEnum.PortNumberEnum CurrentPortNum
        {
            get { return currentPortNum; }
            set
            {
                // result starts as the current port, so a validator that rejects a value without
                // writing result leaves the port unchanged and raises nothing.
                MTEnum.PortNumberEnum result = currentPortNum;
                try
                {
                    if (CurrentPortNumberValidator != null)
                        CurrentPortNumberValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    // This runs even when Validate throws. In that case the port changes only if
                    // Validate wrote result first, and the exception still propagates after the
                    // event.
                    if (result != currentPortNum)
                    {
                        currentPortNum = result;
                        if (CurrentPortChangeEvent != null)
                            CurrentPortChangeEvent(this, new ThreeParamEventArgs<MTEnum.PortNumberEnum>(currentPortNum, ChanNum, AppName));
                    }
                }
            }
        }

        public IPortPower CurrentPort
        {
            // Returns null rather than throwing when the current port number has no entry, for
            // example port index 2 with only two ports listed.
            get { return (int)currentPortNum < portPowers.Count ? portPowers[(int)currentPortNum] : null; }
        }

        /// <summary>
        /// Loads a flatness cal file into the current port's flatness cal.
        /// </summary>
        public bool LoadFlatnessCal(string filename)
        {
            IPortPower port = CurrentPort;
            BaseHardwareCal cal = port != null ? port.FlatTestPort as BaseHardwareCal : null;
            // Fails without loading when there is no current port, when its FlatTestPort is not a
            // BaseHardwareCal, or when the file does not exist.
            if (cal == null || !System.IO.File.Exists(filename))
                return false;
            bool loaded = cal.LoadCal(filename);
            // The exist flag is set only on a successful load; a failed load leaves the flag as it
            // was.
            if (loaded)
                port.SetFlatnessCalExistFlag(true);
            return loaded;
        }

        /// <summary>
        /// The power at a port for a source power, after the port's step attenuator.
        /// </summary>
        internal float GetEffectivePower(MTEnum.PortNumberEnum port, float srcPwr)
        {
            // Throws InvalidCastException if the entry is some other IPortPower. A missing
            // attenuation counts as 0 on the test attenuator.
            PortPower pwr = (PortPower)this[port];
            IAttenuation atten = pwr.Attenuation;
            return pwr.CalculateEffectivePower(srcPwr, atten != null ? atten.TestAttenuator : 0);
        }

        internal float GetEffectivePowerWithoutAttenuator(MTEnum.PortNumberEnum port, float srcPwr)
        {
            return ((PortPower)this[port]).CalculateEffectivePowerWithoutAtten(srcPwr);
        }

        /// <summary>
        /// A switch to the broadband (220/330 GHz) receivers changes the power limits: each port's
        /// source power is coerced into them.
        /// </summary>
        internal void UpdatePortPowerWhenSwitchingToHB3(MTEnum.SweepTypeEnum activeSweepType)
        {
            // Every listed port is rechecked, not only the current one, and each must be a
            // PortPower or the cast throws.
            foreach (IPortPower port in portPowers)
                ((PortPower)port).RevalidateSourcePower();
        }

        internal void InitializeFromClone(IPortPowerCollection clone)
        {
            couplePwrItems = clone.CouplePwrItems;
            isPowerSlopeOn = clone.IsPowerSlopeOn;
            // Ports in the clone that have no matching entry here are skipped rather than added.
            foreach (IPortPower src in clone)
            {
                if ((int)src.PortNum < portPowers.Count)
                    ((PortPower)portPowers[(int)src.PortNum]).InitializeFromClone(src);
            }
            // This is set last and directly, so the current port number is not validated and
            // CurrentPortChangeEvent is not raised.
            currentPortNum = clone.CurrentPortNum;
        }

        internal void SetToDefault()
        {
            couplePwrItems = true;
            isPowerSlopeOn = false;
            // Only the collection's switches are reset. Each port's powers are left as they are,
            // and no coupling is applied even though coupling is switched on.
            currentPortNum = MTEnum.PortNumberEnum.A;
        }

        #region port change notices (from PortPower)

        internal void OnPortSourcePower(PortPower port)
        {
            // Coupling runs before the event, so by the time listeners hear of the changed port,
            // every other port already holds its source power and slope.
            if (couplePwrItems)
                CoupleTo(port);
            if (PortSourcePowerEvent != null)
                PortSourcePowerEvent(this, new PortRelatedParamEventArgs<float>(port.SourcePower, ChanNum, AppName, port.PortNum));
        }

        internal void OnPortEffectivePower(PortPower port)
        {
            if (PortEffectivePowerEvent != null)
                PortEffectivePowerEvent(this, new PortRelatedParamEventArgs<float>(port.EffectivePower, ChanNum, AppName, port.PortNum));
        }

        internal void OnPortSlope(PortPower port)
        {
            if (couplePwrItems)
                CoupleTo(port);
            if (PortSlopeEvent != null)
                PortSlopeEvent(this, new PortRelatedParamEventArgs<float>(port.Slope, ChanNum, AppName, port.PortNum));
        }

        internal void OnPortFlatnessCalMode(PortPower port)
        {
            if (PortFlatnessCalModeEvent != null)
                PortFlatnessCalModeEvent(this, new PortRelatedParamEventArgs<bool>(port.IsFlatnessCal, ChanNum, AppName, port.PortNum));
        }

        #endregion

        private bool coupling;

        /// <summary>
        /// Gives every other port the source power and slope of the given port.
        /// </summary>
        private void CoupleTo(IPortPower master)
        {
            // While a copy is under way, any CoupleTo reached from a port's setter returns at
            // once. This keeps the sets made by the loop from starting another pass with a
            // different port as master.
            if (coupling || master == null)
                return;
            coupling = true;
            try
            {
                foreach (IPortPower port in portPowers)
                {
                    // This is a reference comparison, so the master keeps its own values.
                    if (port == master)
                        continue;
                    // Source power is copied before slope, one port at a time in list order.
                    port.SourcePower = master.SourcePower;
                    port.Slope = master.Slope;
                }
            }
            finally
            {
                coupling = false;
            }
        }

        private void RaiseActions(ActionBitField.Flag actions)
        {
            // The value is read once, so the null check and both calls use the same object.
            IIActionClass actionClass = ActionClass;
            if (actionClass != null)
            {
                actionClass.ActionFlag.SetOn(actions);
                actionClass.SettingChanges();
            }
        }

        /// <summary>
        /// The channel's action class, as the factory gives it to each port.
        /// </summary>
        private IIActionClass ActionClass
        {
            // Null when the list is empty or its first entry is not a PortPower. In that case
            // RaiseActions does nothing, and ChanNum and AppName fall back to their defaults.
            get { return portPowers.Count > 0 && portPowers[0] is PortPower ? ((PortPower)portPowers[0]).ActionClass : null; }
        }

        private MTEnum.ChannelEnum ChanNum
        {
            // Falls back to Ch1 here, and to the enum's default value for AppName, so events
            // raised with no ports still carry a channel.
            get { return ActionClass != null ? ActionClass.ChannelNumber : MTEnum.ChannelEnum.Ch1; }
        }

        private MTEnum.ApplicationEnum AppName
        {
            get { return ActionClass != null ? ActionClass.AppName : default(MTEnum.ApplicationEnum); }
        }
    }
}
