using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC waveguide Reflection models collection
    /// </summary>
    public interface IACWaveGuideKitCollection
    {

        #region ... Properties ...

        /// <summary>
        /// Indexed by waveguide kit id. Kits exposes the same entries as a dictionary.
        /// </summary>
        IACWaveGuideKit this[CalKitConst.ACWaveGuideKitId key] { get; }

        /// <summary>
        /// Gets the number of IACWaveGuideKit objects
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        IEnumerator<IACWaveGuideKit> GetEnumerator();

        /// <summary>
        /// Gets the model kits.
        /// </summary>
        IDictionary<CalKitConst.ACWaveGuideKitId, IACWaveGuideKit> Kits { get; }
        #endregion

    }
}
