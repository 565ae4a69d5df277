/*
 * Looks up per-segment port power by port number and enumerates the entries.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.Sweep
{
    public interface ISegPortPowerCollection
    {
        ISegPortPower this[MTEnum.PortNumberEnum key] { get; }
        IEnumerator<ISegPortPower> GetEnumerator();
    }
}
