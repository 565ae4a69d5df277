using System;
using System.Collections.Generic;
using RalleRa;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The measurement parameters (receiver sets) one driving port sweeps, in sweep order.
    /// Index is how many there are, as the DSP's sweep count.
    /// </summary>
    internal interface IDSPMeasParamCollection
    {
        DspConst.SWEEP_NUM_TYPE Index { get; }
        DspConst.MEAS_PARAM this[DspConst.SWEEP_NUM_TYPE index] { get; }
        void Add(DspConst.MEAS_PARAM param);
    }

    /// <summary>
    /// Holds up to the given number of sweeps; further parameters are not added.
    /// </summary>
    internal class DSPMeasParamCollection : IDSPMeasParamCollection
    {
        private readonly List<DspConst.MEAS_PARAM> measParams = new List<DspConst.MEAS_PARAM>();
        private readonly int capacity;

        public DSPMeasParamCollection(DspConst.SWEEP_NUM_TYPE maxSweeps)
        {
            this.capacity = (int)maxSweeps;
        }

        public DspConst.SWEEP_NUM_TYPE Index
        {
            get { return (DspConst.SWEEP_NUM_TYPE)this.measParams.Count; }
        }

        public DspConst.MEAS_PARAM this[DspConst.SWEEP_NUM_TYPE index]
        {
            get { return this.measParams[(int)index]; }
        }

        public void Add(DspConst.MEAS_PARAM param)
        {
            if (this.measParams.Count < this.capacity)
                this.measParams.Add(param);
        }
    }
}
