/*
 * Describes a displayed time axis chosen by receiver type, giving its ends both as text and as
 * numbers, along with its full list of time points.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface IPulseAxis
    {
        MTEnum.PulseReceiverType DisplayAxis { get; set; }
        string Start { get; }
        string Stop { get; }
        double StartVal { get; }
        double StopVal { get; }
        List<double> GetTimeList();
    }
}
