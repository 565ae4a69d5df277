/*
 * Extends IIMDMode with a tone list, a start delta, a stop delta and a center frequency, each
 * stored as a long with its own data-less change event.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface ISweptDeltaFreqSetup : IIMDMode
    {
        IList<ISweptFrequencyTone> ToneSetup { get; }
        long DeltaStart { get; set; }
        long DeltaStop { get; set; }
        long CenterFreq { get; set; }
        event EventHandler DeltaStartEvent;
        event EventHandler DeltaStopEvent;
        event EventHandler CenterFreqEvent;
    }
}
