/*
 * Declares a thru-reciprocal subset that adds a settable mixer gain type and port pair.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMixerGainCalSubSet : IThruRecipCalSubSet
    {
        MixerGainType CalType { get; set; }
        TransmissionPort CalPorts { get; set; }
    }
}
