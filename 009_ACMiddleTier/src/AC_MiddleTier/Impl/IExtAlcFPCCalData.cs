using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Interface for storing External Full Power Cal data
    /// </summary>
    public interface IExtAlcFPCCalData : IFPCCalData
    {
        /// <summary>
        /// Used for External ALC
        /// </summary>
        List<uint> Dac_Table { get; set; }
    }
}
