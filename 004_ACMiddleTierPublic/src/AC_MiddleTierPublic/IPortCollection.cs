using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Ports by port number.
    /// </summary>
    public interface IPortCollection
    {
        IAppPort this [MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<IAppPort> GetEnumerator(); // does not need property name (PortIterator)
    }
}
