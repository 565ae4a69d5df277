/*
 * Declares mixer gain subsets keyed by TransmissionPort, reachable through a read-only indexer or
 * through the whole dictionary. Setters mark whether a pair is used and set its gain type.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMixerGainCalSubSetCollection
    {
        IMixerGainCalSubSet this[TransmissionPort key] { get; }
        int Count { get; }
        void SetPortUsedInCal(TransmissionPort t, bool val);
        IDictionary<TransmissionPort, IMixerGainCalSubSet> Collection { get; }
        void SetPortToUseAndCalType(TransmissionPort t, MixerGainType c);
    }
}
