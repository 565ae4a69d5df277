/*
 * Read-only state of one GC indicator: on flag, Y value, X position and label, plus a readout
 * string with its own on flag.
 */
using System;


namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Describes and maintains GC Indicators
    /// </summary>
    public interface IGCIndicator
    {
        bool IsOn { get; }
        float IndicatorYValue { get; }
        float IndicatorXPosition { get; }
        String IndicatorLabel { get; }
        bool IsReadoutStringOn { get; }
        String ReadoutString { get; }
    }
}
