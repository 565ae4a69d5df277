/*
 * Declares generic noise-figure cal data whose coefficient lists hold T. CalInfo groups the
 * frequency range, point count, frequency list, status and version, and the outer interface also
 * exposes those same values directly. IsApply is the only setter.
 */
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INFCalData<T>
    {
        INFCalInfo CalInfo { get; }
        bool IsCalExist { get; }
        double CalStartFreq { get; }
        double CalStopFreq { get; }
        int CalNumFreq { get; }
        MTEnum.DiffNoiseFigureRcvrChannelEnum RcvrChannel { get; }

        List<double> CalFreqList { get; }
        /// <summary>
        /// T is the coefficient element type. INormalizationCAL and INFCorrelatedCal use float and
        /// FloatComplex for the matching lists.
        /// </summary>
        List<T> CalCoeffList { get; }
        List<T> CurrentCoefficientsList { get; }
        IHardwareCalStatus Status { get; }
        uint CalVersionNum { get; }
        bool IsApply { get; set; }
    }

    public interface INFCalInfo
    {
        double CalStartFreq { get; }
        double CalStopFreq { get; }
        int CalNumFreq { get; }
        List<double> CalFreqList { get; }
        IHardwareCalStatus Status { get; }
        uint CalVersionNum { get; }
    }
}
