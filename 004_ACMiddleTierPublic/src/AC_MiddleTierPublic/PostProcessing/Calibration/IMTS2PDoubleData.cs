using System.Collections.Generic;

using NMath = CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Two-port S-parameter data in double precision, one value per frequency point in each list.
    /// </summary>
    public interface IMTS2PDoubleData
    {
        int NumPoints { get; set; }
        List<double> FreqList { get; }
        List<NMath.DoubleComplex> S11 { get; }
        List<NMath.DoubleComplex> S12 { get; }
        List<NMath.DoubleComplex> S21 { get; }
        List<NMath.DoubleComplex> S22 { get; }
    }
}
