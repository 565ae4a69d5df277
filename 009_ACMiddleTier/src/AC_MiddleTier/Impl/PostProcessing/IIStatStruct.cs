using System;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The statistics of one half (upper or lower) of a trace's data over a point range: mean,
    /// standard deviation and peak to peak, as GraphTypeConversion.GetStatisticInfo fills them.
    /// </summary>
    [Serializable]
    internal struct IIStatStruct
    {
        public float MeanVal;
        public float StdDevVal;
        public float PeakToPeakVal;
    }
}
