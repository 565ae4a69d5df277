/*
 * Declares one mixer match subset identified by a read-only CalNum, with settable port selection,
 * load type, match cal type and port pair. IsUsed has no setter.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMixerMatchCalSubSet
    {
        CalNum CalNum { get; }
        TransmissionPort PortSelection { get; set; }
        bool IsUsed { get; }
        LoadType LoadType { get; set; }
        MTEnum.MixerMatchCalType CalType { get; set; }
        MTEnum.TransmissionPort CalPorts { get; set; }
    }
}
