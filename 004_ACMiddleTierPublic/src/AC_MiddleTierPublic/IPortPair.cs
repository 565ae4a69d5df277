/*
 * Declares a read-only name for a port pair.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IPortPair
    {
        string Name { get;}
    }
}
