using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.Sweep
{
    /// <summary>
    /// A sweep of the relative phase between the driven ports, from StartPhase to StopPhase in
    /// NumPoints steps, referred to port RefPortNum.
    /// </summary>
    public interface ILinearPhaseSweep
    {
        List<double> PhaseList { get; }
        bool PhaseSweepIsOn { get; set; }
        int RefPortNum { get; set; }
        double PhaseDelta { get; set; }
        double StartPhase { get; set; }
        double StopPhase { get; set; }
        int NumPoints { get; set; }
        event EventHandler<ThreeParamEventArgs<int>> PhaseSweepNumPointsEvent;
        event EventHandler<ThreeParamEventArgs<double>> PhaseSweepStopPhaseEvent;
        event EventHandler<ThreeParamEventArgs<double>> PhaseSweepStartPhaseEvent;
        void SetToDefault();
    }
}
