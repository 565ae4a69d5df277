using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Equations keyed by source number.
    /// </summary>
    public interface IMSEqnInfoCollection
    {
        IMSEqnInfo this[MTEnum.SrcEnum key] { get; set; }
        /// <summary>An external source's equation (Source1 … Source4).</summary>
        IMSEqnInfo this[MTEnum.ExtSrcEnum key] { get; }
        IEnumerator<IMSEqnInfo> GetEnumerator(); // does not need property name (MSEqnInfoIterator)
    }
}
