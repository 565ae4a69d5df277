/*
 * Holds gate start, gate stop and the pulsed-power flag, each with its own change event. The first
 * ValidateGateValue overload takes proposed start and stop values and writes results back through
 * its two ref parameters.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IPulsePowerCal
    {
        double GateStart { get; set; }
        double GateStop { get; set; }
        bool UsePulsedPower { get; set; }
        void ValidateGateValue(double newValueStart, ref double resultStart, double newValueStop, ref double resultValueStop, bool start);
        void ValidateGateValue();
        event EventHandler<OneParamEventArg<bool>> UsePulsedPowerChanged;
        event EventHandler GateStartChanged;
        event EventHandler GateStopChanged;
    }
}
