/*
 * A linear power sweep with per-port power settings, a settable point count with step amounts, a
 * settable FrequencyUsed, and lists of frequencies and frequency indices.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.Sweep
{
    public interface ILinearPowerSweep:ISweep
    {
        event EventHandler<ThreeParamEventArgs<double>> PowerSweepFrequencyUseChangedEvent;
        event EventHandler<ThreeParamEventArgs<int>> PowerSweepNumPointsEvent;
        IPowerSweepPortPowerCollection PowerSweepPortPowerCollection { get; }
        int NumPoints { get; set; }
        int NumPowerPointsIncr { get; }
        int NumPowerPointsDecr { get; }
        double FrequencyUsed { get; set; }
        List<int> FreqIndexList { get; }
        List<double> FreqList { get; } 
        /// <summary>
        /// Three read-only summaries across ports: any in single power, any not in single power,
        /// and all in single power.
        /// </summary>
        bool AnyPortInSinglePower { get; }
        bool AnyPortInNonSinglePower { get; }
        bool AllPortInSinglePower { get; }
    }
}
