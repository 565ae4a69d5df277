using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Interface for storing Internal Low Power Cal data
    /// </summary>
    public interface IIntAlcLPCCalData : AC_MiddleTier.Impl.ILPCCalData
    {
        /// <summary>
        /// List of offsets associated with every Power Step
        /// </summary>
        List<float> Pwr_offset_tbl { get; set; }
    }
}
