/*
 * Read-write used-in-cal flag per instrument port, with enumeration and a count.
 */
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalPortUsed
    {
        bool this[MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<bool> GetEnumerator();
        int Count { get; }
    }
}
