/*
 * Subsets keyed by CalNum; SetCalSubSetType sets both the port and the type of one subset in a
 * single call.
 */
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICalSubSetCollection
    {
        ICalSubSet this[MTEnum.CalNum key] { get;}
        IEnumerator<ICalSubSet> GetEnumerator();
        int Count { get; }
        void SetCalSubSetType(MTEnum.CalNum calNum, MTEnum.CalPort port, MTEnum.CalTypeSubSet type);
    }
}
