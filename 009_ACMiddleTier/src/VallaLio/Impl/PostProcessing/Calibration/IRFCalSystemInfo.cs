using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The RFCalSystemInfo members its callers use through this interface.
    /// </summary>
    internal interface IRFCalSystemInfo
    {
        MTEnum.CalPort CalPort { get; }
        string ExternalSerialNum { get; }
        MTEnum.VNASystemType SystemType { get; }
        string ModelStr { get; }
        string OptionStr { get; }
    }
}
