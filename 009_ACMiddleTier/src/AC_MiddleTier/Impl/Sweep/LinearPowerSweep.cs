using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// A channel's linear power sweep: every point at one CW frequency (FrequencyUsed), the
    /// number of points, and each port's power settings (PowerSweepPortPowerCollection). Each
    /// setting goes through its validator; a changed value raises the validator's actions on the
    /// channel's action class (which builds the power list) and the setting's event. The values
    /// the factory gives first are the defaults SetToDefault goes back to.
    /// </summary>
    [Serializable]
    internal class LinearPowerSweep : ILinearPowerSweep
    {
        private int numPoints;
        private int lastNumPoints;
        private double frequencyUsed;
        private int? defaultNumPoints;
        private double? defaultFrequencyUsed;
        private IPowerSweepPortPowerCollection powerSweepPortPowerCollection;
        private List<double> freqList = new List<double>();
        private List<int> freqIndexList = new List<int>();
        [NonSerialized]
        private IIActionClass actionClass;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<double>> PowerSweepFrequencyUseChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> PowerSweepNumPointsEvent;

        internal CwFrequencyValidator FrequencyUsedValidator { get; set; }
        internal RangeValidator<int> NumPointsValidator { get; set; }

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        /// <summary>
        /// The point count the sweep had before a cal recall changed it.
        /// </summary>
        internal int LastNumPoints
        {
            get { return lastNumPoints; }
            set { lastNumPoints = value; }
        }

        public IPowerSweepPortPowerCollection PowerSweepPortPowerCollection
        {
            get { return powerSweepPortPowerCollection; }
            set
            {
                powerSweepPortPowerCollection = value;
                PowerSweepPortPowerCollection col = value as PowerSweepPortPowerCollection;
                if (col != null)
                {
                    col.Sweep = this;
                    col.GeneratePowerLists();
                }
            }
        }

        public int NumPoints
        {
            get { return numPoints; }
            set
            {
                int result = numPoints;
                try
                {
                    if (NumPointsValidator != null)
                        NumPointsValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    if (result != numPoints)
                    {
                        numPoints = result;
                        if (defaultNumPoints == null)
                            defaultNumPoints = numPoints;
                        UpdatePowerList();
                        RaiseActions(NumPointsValidator != null ? NumPointsValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.UpdatePowerList);
                        if (PowerSweepNumPointsEvent != null)
                            PowerSweepNumPointsEvent(this, new ThreeParamEventArgs<int>(numPoints, ChanNum, AppName));
                    }
                }
            }
        }

        public double FrequencyUsed
        {
            get { return frequencyUsed; }
            set
            {
                double result = frequencyUsed;
                try
                {
                    if (FrequencyUsedValidator != null)
                        FrequencyUsedValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    if (result != frequencyUsed)
                    {
                        frequencyUsed = result;
                        if (defaultFrequencyUsed == null)
                            defaultFrequencyUsed = frequencyUsed;
                        // The above-54 GHz powers apply from that frequency on; the clients
                        // show the effective range at the new frequency.
                        GeneratePowerFreqList();
                        UpdatePowerList();
                        (powerSweepPortPowerCollection as PowerSweepPortPowerCollection)?.InformClientOfUpdateEvent();
                        RaiseActions(FrequencyUsedValidator != null ? FrequencyUsedValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.UpdateFreqList);
                        if (PowerSweepFrequencyUseChangedEvent != null)
                            PowerSweepFrequencyUseChangedEvent(this, new ThreeParamEventArgs<double>(frequencyUsed, ChanNum, AppName));
                    }
                }
            }
        }

        /// <summary>
        /// The points of the current port's sweep while the power rises (all of them for a
        /// start below the stop) and while it falls.
        /// </summary>
        public int NumPowerPointsIncr
        {
            get
            {
                IPowerSweepPortPower port = CurrentPort;
                return port == null || port.IsSinglePowerOn || port.StopPower >= port.StartPower ? numPoints : 0;
            }
        }

        public int NumPowerPointsDecr
        {
            get { return numPoints - NumPowerPointsIncr; }
        }

        /// <summary>
        /// Point i's index into the frequency list, ending in the -1 terminator that the
        /// channel's index list carries (so the point count is Count-1).
        /// </summary>
        public List<int> FreqIndexList
        {
            get
            {
                if (freqIndexList.Count != numPoints + 1)
                    GeneratePowerFreqList();
                return freqIndexList;
            }
        }

        /// <summary>
        /// Every point of a power sweep is at the CW frequency.
        /// </summary>
        public List<double> FreqList
        {
            get
            {
                if (freqList.Count != numPoints)
                    GeneratePowerFreqList();
                return freqList;
            }
        }

        /// <summary>
        /// The frequency list (the CW frequency at every point) and its index list for the
        /// channel's action class.
        /// </summary>
        internal void GeneratePowerFreqList()
        {
            freqList.Clear();
            freqIndexList.Clear();
            for (int i = 0; i < numPoints; i++)
            {
                freqList.Add(frequencyUsed);
                freqIndexList.Add(i);
            }
            freqIndexList.Add(-1);
        }

        public bool AnyPortInSinglePower
        {
            get { return Ports.Exists(p => p.IsSinglePowerOn); }
        }

        public bool AnyPortInNonSinglePower
        {
            get { return Ports.Exists(p => !p.IsSinglePowerOn); }
        }

        public bool AllPortInSinglePower
        {
            get { return Ports.Count > 0 && Ports.TrueForAll(p => p.IsSinglePowerOn); }
        }

        public MTEnum.SweepTypeEnum SweepType
        {
            get { return MTEnum.SweepTypeEnum.PowerSweep; }
        }

        public double Start
        {
            get { return CurrentPort != null ? CurrentPort.StartPower : 0.0; }
        }

        public double Stop
        {
            get { return CurrentPort != null ? CurrentPort.StopPower : 0.0; }
        }

        /// <summary>
        /// Rebuilds each port's power list for the number of points and the frequency.
        /// </summary>
        internal void UpdatePowerList()
        {
            PowerSweepPortPowerCollection col = powerSweepPortPowerCollection as PowerSweepPortPowerCollection;
            if (col != null)
                col.GeneratePowerLists();
        }

        /// <summary>
        /// A multiple-source setup can run the sweep when its CW frequency lies in the range.
        /// </summary>
        internal bool CheckSweepAllowWithMS(double minFreq, double maxFreq)
        {
            return frequencyUsed >= minFreq && frequencyUsed <= maxFreq;
        }

        internal void InitializeFromClone(ILinearPowerSweep clone)
        {
            FrequencyUsed = clone.FrequencyUsed;
            NumPoints = clone.NumPoints;
            foreach (IPowerSweepPortPower src in clone.PowerSweepPortPowerCollection)
            {
                if (powerSweepPortPowerCollection == null)
                    break;
                IPowerSweepPortPower tgt = powerSweepPortPowerCollection[src.PortNum];
                tgt.PowerOffset = src.PowerOffset;
                tgt.StartPower = src.StartPower;
                tgt.StopPower = src.StopPower;
                tgt.SinglePowerValue = src.SinglePowerValue;
                tgt.IsSinglePowerOn = src.IsSinglePowerOn;
                tgt.StartPowerAbove54G = src.StartPowerAbove54G;
                tgt.StopPowerAbove54G = src.StopPowerAbove54G;
                tgt.SinglePowerValueAbove54G = src.SinglePowerValueAbove54G;
            }
            if (powerSweepPortPowerCollection != null)
                powerSweepPortPowerCollection.CurrentPortNum = clone.PowerSweepPortPowerCollection.CurrentPortNum;
        }

        internal void SetToDefault()
        {
            if (defaultFrequencyUsed != null)
                FrequencyUsed = defaultFrequencyUsed.Value;
            if (defaultNumPoints != null)
                NumPoints = defaultNumPoints.Value;
            foreach (IPowerSweepPortPower port in Ports)
                port.IsSinglePowerOn = false;
        }

        private List<IPowerSweepPortPower> Ports
        {
            get
            {
                List<IPowerSweepPortPower> ports = new List<IPowerSweepPortPower>();
                if (powerSweepPortPowerCollection != null)
                    foreach (IPowerSweepPortPower port in powerSweepPortPowerCollection)
                        ports.Add(port);
                return ports;
            }
        }

        private IPowerSweepPortPower CurrentPort
        {
            get { return powerSweepPortPowerCollection != null ? powerSweepPortPowerCollection.CurrentPort : null; }
        }

        private void RaiseActions(ActionBitField.Flag actions)
        {
            if (actionClass != null)
            {
                actionClass.ActionFlag.SetOn(actions);
                actionClass.SettingChanges();
            }
        }

        private MTEnum.ChannelEnum ChanNum
        {
            get { return actionClass != null ? actionClass.ChannelNumber : MTEnum.ChannelEnum.Ch1; }
        }

        private MTEnum.ApplicationEnum AppName
        {
            get { return actionClass != null ? actionClass.AppName : default(MTEnum.ApplicationEnum); }
        }
    }
}
