/*
 * Declares a port-keyed collection with an indexer, a count, and a public GetEnumerator that C#
 * foreach can use by pattern.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INormalizationCALPortCollection
    {
        INormalizationCALPort this[MTEnum.PortNumberEnum key] { get; }
        IEnumerator<IRcvrCalPort> GetEnumerator();
        int Count { get; }
    }
}
