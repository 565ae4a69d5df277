using System;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Holds the index values located on a gated time-domain response for impulse width and the two
    /// rise-time measures.
    /// </summary>
    interface ITimeDomainIndexSettings
    {
        /// <summary>
        /// Gate Impulse find index
        /// </summary>
        Double Impulse3dBIndex
        {
            // Stored as a double rather than an int, so the located position can fall between two
            // discrete points.
            set;
            get;
        }

        /// <summary>
        /// Gate Rise Time ten-ninety find index
        /// </summary>
        Double RiseTimeTenNinetyIndex
        {
            set;
            get;
        }

        /// <summary>
        /// Gate Rise Time-twentyeighty find index
        /// </summary>
        Double RiseTimeTwentyEightyIndex
        {
            set;
            get;
        }

    }
}
