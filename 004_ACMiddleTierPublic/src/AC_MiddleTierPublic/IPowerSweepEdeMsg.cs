/*
 * Declares a load result that pairs a PowerSweepEdeErrorEnum code with an integer value.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IPowerSweepEdeMsg
    {
        MTEnum.PowerSweepEdeErrorEnum ErrorCode { get; }
        int ErrorValue { get; }
    }
}
