using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Calculated match models for each band, keyed by band number.
    /// </summary>
    public interface IALRMCalculateMatchCollection
    {

        #region ... Properties ...

        /// <summary>
        /// The setter allows the entry for a band to be replaced.
        /// </summary>
        IALRMCalculatedMatch this[MTEnum.BandNum key] { get; set; }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        IEnumerator<IALRMCalculatedMatch> GetEnumerator();

        /// <summary>
        /// Gets the number of LoadModels
        /// </summary>        
        int Count { get; }
        #endregion

    }
}
