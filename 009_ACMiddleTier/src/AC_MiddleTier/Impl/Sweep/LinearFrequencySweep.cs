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
    }
}
