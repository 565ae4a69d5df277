using System;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Contract for the outcome of one peak search on a trace; both SetPeakInfo and
    /// SetPeakCenterInfo are meant to be called even when the result goes unused, so every field
    /// holds a value.
    /// </summary>
    interface ISMCPeakParameter
    {
        /// <summary>
        /// Has a measurement been calculated
        /// </summary>
        bool IsCalculated { get; set; }

        /// <summary>
        /// Has a peak been found
        /// </summary>
        bool PeakFound { get; set; }

        /// <summary>
        /// Peak Value
        /// </summary>
        float PeakValue { get; set; }

        /// <summary>
        /// Absolute Frequency
        /// </summary>
        double PeakCenter { get; set; }

        /// <summary>
        /// Discrete index location
        /// </summary>
        int PeakIndexLocation { get; set; }

        /// <summary>
        /// Is data trace a display trace
        /// </summary>
        bool IsADisplayTrace { get; set; }

        /// <summary>
        /// The data trace
        /// </summary>
        MTEnum.TraceEnum TraceNum { get; set; }

        /// <summary>
        /// Last index where a peak was found
        /// </summary>
        int LastMaxIndex { get; set; }

        /// <summary>
        /// Has a peak occured within window
        /// </summary>
        string StagePeakOk { get; set; }

        /// <summary>
        /// Method to allow for peak settings to be generate regardless if they are used or not
        /// </summary>
        /// <param name="found">Was a peak found</param>
        /// <param name="peakValue">Peak value</param>
        /// <param name="lastMaxIndex">Last max peak</param>
        void SetPeakInfo(bool found, float peakValue, int lastMaxIndex);

        /// <summary>
        /// /Method to allow for gate setting to be generate regardless if they are used or not
        /// </summary>
        /// <param name="gateCenter">Center Frequency of Peak</param>
        /// <param name="index">Index of peak</param>
        /// <param name="rangeStart">Gate start range</param>
        void SetPeakCenterInfo(double gateCenter, int index, double rangeStart);

        /// <summary>
        /// Use alternative parameter settings
        /// </summary>
        bool UseAltParam { get; set; }

        /// <summary>
        /// The alternative response measurenent
        /// </summary>
        MTEnum.ResponseEnum AltResponse { get; set; }

        /// <summary>
        /// The default parameters
        /// </summary>
        void DefaultParameters();

        /// <summary>
        /// Frequency Start Range of the Gate
        /// </summary>
        double RangeStart { get; set; }

    }
}
