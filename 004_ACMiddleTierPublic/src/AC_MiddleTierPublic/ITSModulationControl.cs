/*
 * Controls modulation through an overall enable flag, A1 and A2 switches, a frequency and a gain,
 * along with a read-only ControlValue and ControlDisabled. Each settable value, and also the
 * control value, has its own change event. Gain uses the same scaled unit and range as in
 * ITSIFCalControl.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITSModulationControl
    {
        event EventHandler<OneParamEventArg<int>> ControlValChangeEvent;
        event EventHandler<OneParamEventArg<double>> FreqChangeEvent;
        event EventHandler<OneParamEventArg<uint>> GainChangeEvent;
        event EventHandler<OneParamEventArg<bool>> EnabledModControlChangeEvent;
        event EventHandler<OneParamEventArg<bool>> A1ModControlChangeEvent;
        event EventHandler<OneParamEventArg<bool>> A2ModControlChangeEvent;
        bool EnabledModControl { get; set; }
        bool ControlDisabled { get; }
        int ControlValue { get; }
        double Freq { get; set; }
        uint Gain { get; set; } // dBm*10, 0~200
        bool A1ModOn { get; set; }
        bool A2ModOn { get; set; }
    }
}
