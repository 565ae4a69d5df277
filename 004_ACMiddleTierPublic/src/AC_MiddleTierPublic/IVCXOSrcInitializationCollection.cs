using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Collection of the initialization tables associated with VCXO for each
    /// 4 special cases.
    /// </summary>
    public interface IVCXOSrcInitializationCollection
    {
        /// <summary>
        /// There is one source-initialization table for each VCXO case in the enum.
        /// </summary>
        ISrcInitializationCollection this[MTEnum.VCXOTableSrcInitEnum key] { get; }

        IEnumerator<ISrcInitializationCollection> GetEnumerator();
    }
}
