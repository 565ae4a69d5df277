/*
 * Describes one limit point as an X/Y pair, an index and its limit test type.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface ILimitPoint
    {
        double ValueX { get; set; }
        float ValueY { get; set; }
        int Index { get; set; }
        MTEnum.LimitTestType TestType { get; set; }
    }
}
