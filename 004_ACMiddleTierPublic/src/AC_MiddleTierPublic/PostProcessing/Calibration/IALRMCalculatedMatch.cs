using System.Xml.Serialization;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Match models calculated for one band.
    /// </summary>
    public interface IALRMCalculatedMatch
    {
        #region ... Properties ...

        /// <summary>
        /// Gets the band num.
        /// </summary>
        /// <value>
        /// The band num.
        /// </value>
        MTEnum.BandNum BandNum { get; }

        /// <summary>
        /// Gets or sets the matchmodel.
        /// </summary>
        /// <value>
        /// The matchmodel.
        /// </value>
        ILoadModelCollection MatchModels { get; }
        #endregion
    }
}
