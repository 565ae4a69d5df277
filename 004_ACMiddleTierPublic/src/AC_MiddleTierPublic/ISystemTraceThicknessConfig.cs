/*
 * Holds the trace thickness as an int and raises an event that carries an int value.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ISystemTraceThicknessConfig
    {
        event EventHandler<OneParamEventArg<int>> TraceThicknessValueChangeEvent;
        int TraceThickness { get; set; }
    }
}
