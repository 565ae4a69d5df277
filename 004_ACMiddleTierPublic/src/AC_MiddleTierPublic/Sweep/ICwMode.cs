/*
 * CW mode settings: a frequency, a point count and an on flag, each with a typed
 * ThreeParamEventArgs event. It also exposes a frequency list, a step size query and a noise
 * figure RMS point count that has its own event.
 */
using System;

namespace AC_MiddleTierPublic.Sweep
{
    public interface ICwMode
    {
        double CwFrequency { get; set; }
        int NumPoints { get; set; }
        bool IsCwOn { get; set; }
        double[] FrequencyList { get; }
        double GetFreqStepSize();
        event EventHandler<ThreeParamEventArgs<double>> CwFrequencyEvent;
        event EventHandler<ThreeParamEventArgs<int>> CwNumPointsEvent;
        event EventHandler<ThreeParamEventArgs<bool>> CwModeEvent;
        int NoiseFigureRMSNumPoints { get; set; }
        event EventHandler<ThreeParamEventArgs<int>> NoiseFigureRMSNumPointsEvent;
    }
}
