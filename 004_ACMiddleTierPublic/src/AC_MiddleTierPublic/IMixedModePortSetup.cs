/*
 * The base for the mixed-mode setups: a type, a first pair, a label, a trace number and a
 * read-only response type, with an event that carries the response type when it changes.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IMixedModePortSetup
    {
        event EventHandler<OneParamEventArg<MTEnum.MixedModeEnum>> ResponseTypeChangedEvent;
        MTEnum.MixedModeType Type { get; }
        MTEnum.MixedModePortPairEnum Pair1 { get; set; }
        string PortLabel { get; }
        MTEnum.MixedModeEnum ResponseType { get; }
        MTEnum.TraceEnum TraceNum { get; }
    }
}
