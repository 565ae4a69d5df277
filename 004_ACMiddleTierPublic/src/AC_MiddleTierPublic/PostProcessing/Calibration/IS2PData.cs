/*
 * Two-port data that extends the generic SXP data with S11, S12, S21 and S22 lists; IS3PData and
 * IS4PData build on it.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;

using MDefs = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IS2PData : IMTSXPData
    {
        List<NMath.FloatComplex> S11 { get; }
        List<NMath.FloatComplex> S12 { get; }
        List<NMath.FloatComplex> S21 { get; }
        List<NMath.FloatComplex> S22 { get;}
    }
}
