using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Equations keyed by source number.
    /// </summary>
    public interface IMSEqnInfoCollection
    {
        IMSEqnInfo this[MTEnum.SrcEnum key] { get; set; }
        IEnumerator<IMSEqnInfo> GetEnumerator(); // does not need property name (MSEqnInfoIterator)
    }
}
