using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The RFCalSystemsInfoColl members its callers use through this interface.
    /// </summary>
    internal interface IRFCalSystemsInfoColl
    {
        IDictionary<uint, IRFCalSystemInfo> SystemsInfo { get; set; }
        DateTime TimeStamp { get; set; }
        string SoftwareVersion { get; set; }
    }
}
