/*
 * Extends IIMDMode with a center that runs from CenterStartFreq to CenterStopFreq. Each of those
 * has a NoCheck counterpart property alongside it. NumberOfPoints is settable here, while it is
 * read-only in ISpectrumViewSetup, and PowerChangedEvent carries a sweep mode, a channel and a
 * power.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface ISweptFrequencySetup : IIMDMode
    {
        IList<ISweptFrequencyTone> ToneSetup { get; }
        long MainToneDelta { get; set; }
        long MainToneDeltaOnDisplay { get; set; }
        long CenterStartFreq { get; set; }
        long CenterStartFreqNoCheck { get; set; }
        long CenterStopFreq { get; set; }
        long CenterStopFreqNoCheck { get; set; }
        event EventHandler<ThreeParamEventArgs<MTEnum.IMDSweepModeEnum, MTEnum.ChannelEnum, float>> PowerChangedEvent;
        event EventHandler MainToneDeltaOnDisplayEvent;
        event EventHandler CenterStartFreqEvent;
        event EventHandler CenterStopFreqEvent;
        uint NumberOfPoints { get; set; }
    }
}
