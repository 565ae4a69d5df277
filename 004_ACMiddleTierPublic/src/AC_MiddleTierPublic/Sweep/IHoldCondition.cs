/*
 * Settable hold conditions, three flags and a float hold power, each paired with its own plain
 * EventHandler event.
 */
using System;

namespace AC_MiddleTierPublic.Sweep
{
    public interface IHoldCondition
    {
        bool BiasTee { get; set; }
        bool RF { get; set; }
        bool DutAut { get; set; }
        float HoldPower { get; set; }
        event EventHandler BiasTeeEvent;
        event EventHandler HoldRFEvent;
        event EventHandler DutAutEvent;
        event EventHandler HoldPowerChangeEvent;
    }
}
