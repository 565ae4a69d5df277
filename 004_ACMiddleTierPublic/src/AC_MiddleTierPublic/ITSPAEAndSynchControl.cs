/*
 * Holds three flags, the synch bit enable and the A1 and A2 PAE bits, each settable and each with
 * its own change event that carries a bool.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ITSPAEAndSynchControl
    {
        event EventHandler<OneParamEventArg<bool>> EnabledSynchBitChangeEvent;
        event EventHandler<OneParamEventArg<bool>> A1PAEChangeEvent;
        event EventHandler<OneParamEventArg<bool>> A2PAEChangeEvent;
        bool EnableSynchBit { get; set; }
        bool A1PAE { get; set; }
        bool A2PAE { get; set; }
    }
}
