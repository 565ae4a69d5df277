using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// A line-reflect device.
    /// </summary>
    public interface ILineReflectCalDevice : ILRXDevice
    {
    }
}
