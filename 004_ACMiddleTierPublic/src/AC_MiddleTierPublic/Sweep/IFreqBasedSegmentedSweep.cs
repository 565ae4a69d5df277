using System;

namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// Segmented sweep whose range is given in frequency rather than by index.
    /// </summary>
    public interface IFreqBasedSegmentedSweep : ISegmentedSweep
    {
        double StartFreq { get; set; }
        double StopFreq { get; set; }
        /// <summary>
        /// Display limits may differ from StartFreq and StopFreq, depending on the display mode.
        /// </summary>
        double DisplayStartFreq { get; }
        double DisplayStopFreq { get; }
        /// <summary>
        /// Limits of the active segments, which can lie inside the global start and stop.
        /// </summary>
        double StartFreqOfFirstActiveSeg { get; }
        double StopFreqOfLastActiveSeg { get; }
        bool IsFrequencyBasedDisplayMode { get; set; }//frequency based display mode, starts at start freq, stop at stop freq.
        //as opposed to discrete have a seperate frequency for each sement which must be greater the the last; discrete view stops
        //on the last active segment not at the original global stop freq
        bool IsHarmonicSweep { get; }
        event EventHandler<ThreeParamEventArgs<bool>> IsFrequencyBasedDisplayModeChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> StartFreqChangedEvent;
        event EventHandler<ThreeParamEventArgs<double>> StopFreqChangedEvent;
    }
}
