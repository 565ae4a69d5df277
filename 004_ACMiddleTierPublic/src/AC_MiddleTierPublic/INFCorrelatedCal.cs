/*
 * Declares a correlated noise-figure cal: its frequency range, frequency list, FloatComplex
 * coefficient lists, status, version and apply flag, plus a single complex CW measurement and the
 * frequency it was taken at.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INFCorrelatedCal
    {
        bool IsCalExist { get; }
        double CalStartFreq { get; }
        double CalStopFreq { get; }
        int CalNumFreq { get; }
        MTEnum.DiffNoiseFigureRcvrChannelEnum RcvrChannel { get; }

        List<double> CalFreqList { get; }
        List<FloatComplex> CalCoeffList { get; }
        List<FloatComplex> CurrentCoefficientsList { get; }
        IHardwareCalStatus Status { get; }
        uint CalVersionNum { get; }
        bool IsApply { get; set; }
        FloatComplex CWMeasurement { get; }
        double CWFrequency { get; }
    }
}
