using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The power sweep settings of each port in a channel's linear power sweep, the current port,
    /// and the events the clients follow. The number of points and the CW frequency come from the
    /// channel's linear power sweep.
    /// </summary>
    [Serializable]
    internal class PowerSweepPortPowerCollection : IPowerSweepPortPowerCollection
    {
        private List<IPowerSweepPortPower> portPowers = new List<IPowerSweepPortPower>();
        private MTEnum.PortNumberEnum currentPortNum = MTEnum.PortNumberEnum.A;
        [NonSerialized]
        private IIApplicationAccessPoint channelObjects;

        [field: NonSerialized]
        public event EventHandler<PowerSweepEventArgs> PowerSweepRangeEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<bool>> SinglePowerModeChangedEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> SinglePowerValueChangedEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> PowerOffsetChangedEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<float>> StepSizeChangedEvent;
        [field: NonSerialized]
        public event EventHandler UpdateEffRangeIfNeededEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> CurrentPortChangeEvent;
        [field: NonSerialized]
        public event EventHandler<PortRelatedParamEventArgs<bool>> PortLinearCalModeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<int>> RFCombinerStateMismatchCalFileEvent;

        public PowerSweepPortPowerCollection(IIApplicationAccessPoint channelObjects)
        {
            this.channelObjects = channelObjects;
        }

        internal List<IPowerSweepPortPower> PortPowers
        {
            get { return portPowers; }
            set { portPowers = value; }
        }

        public IPowerSweepPortPower this[MTEnum.PortNumberEnum key]
        {
            get { return portPowers[(int)key]; }
        }

        public IEnumerator<IPowerSweepPortPower> GetEnumerator()
        {
            return portPowers.GetEnumerator();
        }

        /// <summary>
        /// The internal sources' powers follow the frequency sweep's coupling of the port powers.
        /// </summary>
        public bool IntSrcPowerIsCoupled
        {
            get
            {
                return channelObjects != null && channelObjects.LinearFrequencySweep != null &&
                       channelObjects.LinearFrequencySweep.PortPowerCollection != null &&
                       channelObjects.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            }
        }

        public MTEnum.PortNumberEnum CurrentPortNum
        {
            get { return currentPortNum; }
            set
            {
                if (currentPortNum != value)
                {
                    if ((int)value < 0 || (int)value >= portPowers.Count)
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.VALUEOUTOFRANGE, "Out of Range", "Invalid port");
                    currentPortNum = value;
                    if (CurrentPortChangeEvent != null)
                        CurrentPortChangeEvent(this, new ThreeParamEventArgs<MTEnum.PortNumberEnum>(currentPortNum, ChanNum, AppName));
                }
            }
        }

        public IPowerSweepPortPower CurrentPort
        {
            get { return (int)currentPortNum < portPowers.Count ? portPowers[(int)currentPortNum] : null; }
        }

        /// <summary>
        /// Loads a linear power cal file into the current port's linear power cal.
        /// </summary>
        public bool LoadLinearCal(string filename)
        {
            PowerSweepPortPower port = CurrentPort as PowerSweepPortPower;
            BaseHardwareCal cal = port != null ? port.LinearPowerCal as BaseHardwareCal : null;
            if (cal == null || !System.IO.File.Exists(filename))
                return false;
            bool loaded = cal.LoadCal(filename);
            if (loaded)
                port.SetLinearCalExistFlag(true);
            return loaded;
        }

        #region the sweep's values

        [NonSerialized]
        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep sweep;

        /// <summary>
        /// The power sweep this collection belongs to (it registers itself when given the
        /// collection).
        /// </summary>
        internal AC_MiddleTierPublic.Sweep.ILinearPowerSweep Sweep
        {
            get { return sweep; }
            set { sweep = value; }
        }

        private AC_MiddleTierPublic.Sweep.ILinearPowerSweep PowerSweep
        {
            get
            {
                if (sweep != null)
                    return sweep;
                return channelObjects != null ? channelObjects.LinearPowerSweep : null;
            }
        }

        /// <summary>
        /// The number of points of the channel's power sweep.
        /// </summary>
        internal int NumPoints
        {
            get { return PowerSweep != null ? PowerSweep.NumPoints : 0; }
        }

        /// <summary>
        /// The CW frequency the power sweep runs at.
        /// </summary>
        internal double FrequencyUsed
        {
            get { return PowerSweep != null ? PowerSweep.FrequencyUsed : 0.0; }
        }

        /// <summary>
        /// Rebuilds every port's power list (after the number of points or the frequency changed);
        /// the clients get each port's step, which follows the number of points.
        /// </summary>
        internal void GeneratePowerLists()
        {
            foreach (IPowerSweepPortPower port in portPowers)
            {
                ((PowerSweepPortPower)port).GeneratePowerList();
                if (StepSizeChangedEvent != null)
                    StepSizeChangedEvent(this, new PortRelatedParamEventArgs<float>(port.StepSize, ChanNum, AppName, port.PortNum));
            }
        }

        internal void SetValidatorSpec(float min, float max)
        {
            foreach (IPowerSweepPortPower port in portPowers)
                ((PowerSweepPortPower)port).SetValidatorSpec(min, max);
        }

        /// <summary>
        /// The power at the port for a start (or stop) source power: the offset added, the port's
        /// attenuator taken off.
        /// </summary>
        internal float GetCalculatedStartEffPwr(MTEnum.PortNumberEnum port, float srcPwr)
        {
            PowerSweepPortPower pwr = (PowerSweepPortPower)this[port];
            return pwr.CalculateEffectivePower(srcPwr + pwr.PowerOffset, AttenuatorOf(pwr));
        }

        internal float GetCalculatedStopEffPwr(MTEnum.PortNumberEnum port, float srcPwr)
        {
            return GetCalculatedStartEffPwr(port, srcPwr);
        }

        internal float GetCalculatedStartEffPwrAbove54G(MTEnum.PortNumberEnum port, float srcPwr)
        {
            PowerSweepPortPower pwr = (PowerSweepPortPower)this[port];
            return pwr.CalculateEffectivePowerWithoutAtten(srcPwr + pwr.PowerOffset);
        }

        /// <summary>
        /// Gives the ports the power settings a calibration was made with (the ports valid in
        /// it); with restoreNumPoints the sweep also gets the cal's number of points.
        /// </summary>
        internal void AssignCalibrationPorts(IRFPowerSweepPortPowerCollection calSetup, bool restoreNumPoints)
        {
            foreach (IRFPowerSweepPort calPort in calSetup)
            {
                if (!calPort.ValidForCal || (int)calPort.PortNum >= portPowers.Count)
                    continue;
                PowerSweepPortPower port = (PowerSweepPortPower)portPowers[(int)calPort.PortNum];
                port.PowerOffset = calPort.PowerOffset;
                port.StartPower = calPort.StartPower;
                port.StopPower = calPort.StopPower;
                port.SinglePowerValue = calPort.SinglePowerValue;
                port.IsSinglePowerOn = calPort.IsSinglePowerOn;
            }
            if (restoreNumPoints && PowerSweep != null && PowerSweep.NumPoints != calSetup.NumPoints)
            {
                PowerSweep.NumPoints = calSetup.NumPoints;
            }
            GeneratePowerLists();
        }

        internal void InformClientOfUpdateEvent()
        {
            if (UpdateEffRangeIfNeededEvent != null)
                UpdateEffRangeIfNeededEvent(this, EventArgs.Empty);
        }

        #endregion

        #region port change notices (from PowerSweepPortPower)

        internal void OnPowerSweepRange(PowerSweepPortPower port)
        {
            if (PowerSweepRangeEvent != null)
                PowerSweepRangeEvent(this, new PowerSweepEventArgs(port.PortNum, port.StartPower, port.StopPower,
                    port.EffStartPower, port.EffStopPower, port.StepSize, ChanNum, AppName));
            InformClientOfUpdateEvent();
        }

        /// <summary>
        /// A new step gives the sweep the number of points that runs from start to stop in it.
        /// </summary>
        internal void OnStepSizeChanged(PowerSweepPortPower port, int numPoints)
        {
            if (PowerSweep != null && PowerSweep.NumPoints != numPoints)
                PowerSweep.NumPoints = numPoints;
            GeneratePowerLists();
            if (StepSizeChangedEvent != null)
                StepSizeChangedEvent(this, new PortRelatedParamEventArgs<float>(port.StepSize, ChanNum, AppName, port.PortNum));
            OnPowerSweepRange(port);
        }

        internal void OnPowerOffsetChanged(PowerSweepPortPower port)
        {
            if (PowerOffsetChangedEvent != null)
                PowerOffsetChangedEvent(this, new PortRelatedParamEventArgs<float>(port.PowerOffset, ChanNum, AppName, port.PortNum));
        }

        internal void OnSinglePowerModeChanged(PowerSweepPortPower port)
        {
            if (SinglePowerModeChangedEvent != null)
                SinglePowerModeChangedEvent(this, new PortRelatedParamEventArgs<bool>(port.IsSinglePowerOn, ChanNum, AppName, port.PortNum));
            InformClientOfUpdateEvent();
        }

        internal void OnSinglePowerValueChanged(PowerSweepPortPower port)
        {
            if (SinglePowerValueChangedEvent != null)
                SinglePowerValueChangedEvent(this, new PortRelatedParamEventArgs<float>(port.SinglePowerValue, ChanNum, AppName, port.PortNum));
        }

        internal void OnLinearCalModeChanged(PowerSweepPortPower port)
        {
            if (PortLinearCalModeEvent != null)
                PortLinearCalModeEvent(this, new PortRelatedParamEventArgs<bool>(port.IsLinearCalOn, ChanNum, AppName, port.PortNum));
        }

        #endregion

        private static int AttenuatorOf(PortPower port)
        {
            IAttenuation atten = port.Attenuation;
            return atten != null ? atten.TestAttenuator : 0;
        }

        /// <summary>
        /// The channel's action class, as the factory gives it to each port.
        /// </summary>
        private IIActionClass ActionClass
        {
            get { return portPowers.Count > 0 && portPowers[0] is PortPower ? ((PortPower)portPowers[0]).ActionClass : null; }
        }

        private MTEnum.ChannelEnum ChanNum
        {
            get { return ActionClass != null ? ActionClass.ChannelNumber : MTEnum.ChannelEnum.Ch1; }
        }

        private MTEnum.ApplicationEnum AppName
        {
            get { return ActionClass != null ? ActionClass.AppName : default(MTEnum.ApplicationEnum); }
        }
    }
}
