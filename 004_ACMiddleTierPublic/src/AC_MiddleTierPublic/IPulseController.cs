/*
 * Keeps one IPulse per channel in two dictionaries, one of them named for define mode. It also
 * gives PRI and capture duration limits that depend on the ADC clock frequency, pulse mode and
 * continuous acquisition control type.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IPulseController
    {
        IDictionary<MTEnum.ChannelEnum, IPulse> PulseSetups { get; }
        IDictionary<MTEnum.ChannelEnum, IPulse> DefinePulseSetups { get; }
        IHardwareIFBoardParameters IFBoardParameters { get; }
        double GetMaxPRIAllowedGivenClockFreq(ulong adcFreq);
        double GetMaxCaptureDurationAllowedGivenClockFreq(ulong adcFreq);
        // depending on the mode, there are certain minimum PRI requirement
        double GetMinPRIAllowed(MTEnum.PulseMode mode, MTEnum.ContinuousAcquisitionControlType type);
    }
}
