using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// A channel's linear frequency sweep: the frequency settings, the CW mode (one
    /// FrequencySweep in both roles) and the source power of each port.
    /// </summary>
    [Serializable]
    internal class LinearFrequencySweep : ILinearFrequencySweep
    {
        public IFrequencySweep Frequency { get; set; }

        public ICwMode CwMode { get; set; }

        public IPortPowerCollection PortPowerCollection { get; set; }

        public double[] FrequencyList
        {
            get { return Frequency.FrequencyList; }
        }

        public MTEnum.SweepTypeEnum SweepType
        {
            get { return MTEnum.SweepTypeEnum.LinearFrequencySweep; }
        }

        public double Start
        {
            get { return Frequency.StartFreq; }
        }

        public double Stop
        {
            get { return Frequency.StopFreq; }
        }

        /// <summary>
        /// Recomputes each port's slope lists over the sweep's points (the frequency list up to
        /// its -1 end): the port's source power plus its slope (dB per GHz) times the distance from
        /// the first point. With the power slope off the slope counts as 0.
        /// </summary>
        public void UpdatePowerSlopeList()
        {
            if (PortPowerCollection == null || Frequency == null)
                return;
            double[] freqs = FrequencyList ?? new double[0];
            int count = 0;
            while (count < freqs.Length && freqs[count] >= 0)
                count++;
            bool slopeOn = PortPowerCollection.IsPowerSlopeOn;

            foreach (IPortPower port in PortPowerCollection)
            {
                PortPower portPower = port as PortPower;
                if (portPower == null)
                    continue;
                float slope = slopeOn ? portPower.Slope : 0f;
                portPower.PowerSlopeList.Clear();
                portPower.PowerSlopeIndexList.Clear();
                for (int i = 0; i < count; i++)
                {
                    portPower.PowerSlopeList.Add(portPower.SourcePower + (float)(slope * (freqs[i] - freqs[0]) / 1e9));
                    portPower.PowerSlopeIndexList.Add(i);
                }
                portPower.PowerSlopeList.Add(9999f);
                portPower.PowerSlopeIndexList.Add(-1);
            }
        }
    }
}
