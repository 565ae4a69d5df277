/*
 * One-port data: the generic SXP data plus an S11 list.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IS1PData : IMTSXPData
    {
        List<NMath.FloatComplex> S11 { get; }
    }
}
