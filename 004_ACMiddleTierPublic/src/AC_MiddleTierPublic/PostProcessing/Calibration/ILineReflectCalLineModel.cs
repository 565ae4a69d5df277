using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// A line-reflect device's line model.
    /// </summary>
    public interface ILineReflectCalLineModel : ILRXLineModel
    {
    }
}
