using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Interface for storing External Low Power Cal data
    /// </summary>
    public interface IExtAlcLPCCalData : AC_MiddleTier.Impl.ILPCCalData
    {
        /// <summary>
        /// Used for External ALC
        /// </summary>
        List<uint> Dac_Table { get; set; }
    }
}
