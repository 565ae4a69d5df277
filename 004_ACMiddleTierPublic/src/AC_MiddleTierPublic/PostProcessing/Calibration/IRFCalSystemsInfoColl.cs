using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The systems that took part in an RF calibration, with when and by which software version it was made.
    /// </summary>
    public interface IRFCalSystemsInfoColl
    {
        IDictionary<uint, IRFCalSystemInfo> SystemsInfo { get; set; }
        DateTime TimeStamp { get; set; }
        string SoftwareVersion { get; set; }
    }
}
