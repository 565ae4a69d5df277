/*
 * Extends IIMDMode with a list of tones, a center frequency, a main tone delta kept separately
 * from its displayed value, the highest IM order and a second-order flag. PowerChangedEvent
 * carries a sweep mode, a channel and a power together.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface ISpectrumViewSetup : IIMDMode
    {
        IList<ISpectrumViewTone> ToneSetup { get; }
        long CenterFrequency { get; set; }
        long MainToneDelta { get; set; }
        long MainToneDeltaOnDisplay { get; set; }
        MTEnum.IMDResponseIMOrderEnum MaxOrder { get; set; }
        bool IncludeSecondOrder { get; set; }
        event EventHandler CenterFrequencyEvent;
        event EventHandler MainToneDeltaOnDisplayEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.IMDSweepModeEnum, MTEnum.ChannelEnum, float>> PowerChangedEvent;
        int NumberOfPoints { get; }
    }
}
