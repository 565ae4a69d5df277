/*
 * Declares a counted, enumerable collection of IResponse values indexed by MTEnum.ResponseEnum.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface ITraceResponseCollection
    {
        IResponse this[MTEnum.ResponseEnum key] { get; }
        IEnumerator<IResponse> GetEnumerator();
        int Count { get; }
    }
}
