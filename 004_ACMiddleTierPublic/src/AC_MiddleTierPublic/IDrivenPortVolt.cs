/*
 * One driven-port voltage as a settable float, with its change event.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IDrivenPortVolt
    {
        float DrivenPortVolt { get; set; }
        event EventHandler DrivenPortVoltChangeEvent;
    }
}
