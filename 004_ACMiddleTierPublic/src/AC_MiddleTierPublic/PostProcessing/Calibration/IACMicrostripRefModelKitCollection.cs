using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC waveguide Reflection models collection
    /// </summary>
    public interface IACMicrostripRefModelKitCollection
    {

        #region ... Properties ...

        /// <summary>
        /// Indexed by microstrip connector id. Kits exposes the same entries as a dictionary.
        /// </summary>
        IACMicrostripRefModelKit this[CalKitConst.ACMicrostripConnectorId key] { get; }

        /// <summary>
        /// Gets the number of IACMicrostripRefModelKit objects
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        IEnumerator<IACMicrostripRefModelKit> GetEnumerator();

        /// <summary>
        /// Gets the model kits.
        /// </summary>
        IDictionary<CalKitConst.ACMicrostripConnectorId, IACMicrostripRefModelKit> Kits { get; }
        #endregion

    }
}
