/*
 * Three-port data: the two-port lists from IS2PData plus the five terms that involve port 3.
 */
using System;
using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IS3PData : IS2PData, IMTSXPData
    {
        List<NMath.FloatComplex> S13 { get; }
        List<NMath.FloatComplex> S23 { get; }
        List<NMath.FloatComplex> S32 { get; }
        List<NMath.FloatComplex> S31 { get; }
        List<NMath.FloatComplex> S33 { get; }
    }
}
