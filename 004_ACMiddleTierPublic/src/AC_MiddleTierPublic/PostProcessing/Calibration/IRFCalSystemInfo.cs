/*
 * Declares read-only facts about the measuring system: its calibration port, external serial
 * number, system type, model string and option string.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IRFCalSystemInfo
    {
        MTEnum.CalPort CalPort { get; }
        string ExternalSerialNum { get; }
        MTEnum.VNASystemType SystemType { get; }
        string ModelStr { get; }
        string OptionStr { get; }
    }
}
