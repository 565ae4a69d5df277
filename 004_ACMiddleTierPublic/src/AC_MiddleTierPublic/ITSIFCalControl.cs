/*
 * Turns the IF cal on or off and sets its frequency and gain, with a change event for each of the
 * three settings.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITSIFCalControl
    {
        event EventHandler<OneParamEventArg<bool>> IFCalOnChangeEvent;
        event EventHandler<OneParamEventArg<double>> FreqChangeEvent;
        event EventHandler<OneParamEventArg<uint>> GainChangeEvent;
        bool IFCalOn { get; set; }
        double Freq { get; set; }// Hz
        uint Gain { get; set; } // dBm*10, 0~200
    }
}
