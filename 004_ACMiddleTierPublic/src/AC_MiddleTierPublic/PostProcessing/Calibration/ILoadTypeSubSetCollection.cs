/*
 * Load-type subsets reachable by CalNum or by port, plus a helper that gives the load type to use
 * for a given port.
 */
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILoadTypeSubSetCollection
    {
        ILoadTypeSubSet this[MTEnum.CalNum key] { get; }
        ILoadTypeSubSet this[MTEnum.PortNumberEnum key] { get; }
        IEnumerator<ILoadTypeSubSet> GetEnumerator();
        int Count { get; }

        MTEnum.LoadType GetAppropriateLoadTypeGivenPort(MTEnum.PortNumberEnum port);
    }
}
