/*
 * A search range given as start and stop positions in double, plus the float data values at each
 * end.
 */
namespace AC_MiddleTierPublic
{
    public interface ITraceSearchRange
    {
        double StartPosition { get; set; }
        double StopPosition { get; set; }
        float StartDataPointValue { get; set; }
        float StopDataPointValue { get; set; }
    }
}
