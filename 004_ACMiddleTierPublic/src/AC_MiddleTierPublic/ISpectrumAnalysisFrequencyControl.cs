/*
 * Offers setters for both start/stop and center/span of the analyzed band, together with a point
 * count and a zero-span mode that has its own frequency. A single data-less event announces
 * updates.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Frequency control for spectrum analysis.
    /// </summary>
    public interface ISpectrumAnalysisFrequencyControl
    {
        event EventHandler UpdateFrequencyControlEvent;
        uint NumberOfPoints { get; set; }
        double StartFrequency { get; set; }
        double StopFrequency { get; set; }
        double CenterFrequency { get; set; }
        double SpanFrequency { get; set; }
        bool IsZeroSpanOn { get; set; }
        double ZeroSpanFreq { get; set; }
    }
}
