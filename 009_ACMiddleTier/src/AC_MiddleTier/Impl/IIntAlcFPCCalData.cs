using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Interface for storing Internal Full Power Cal data
    /// </summary>
    public interface IIntAlcFPCCalData : IFPCCalData
    {
        /// <summary>
        /// Source Power at 37 or 39 GHz
        /// </summary>
        float SourcePwr3739 { get; set; }

        /// <summary>
        /// List of offsets associated with every Power Step
        /// </summary>
        List<float> Pwr_offset_tbl { get; set; }
        


    }
}
