using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC coaxial Reflection models collection
    /// </summary>
    public interface IACCoaxRefModelKitCollection
    {

        #region ... Properties ...

        /// <summary>
        /// Indexed by coaxial connector id. Kits exposes the same entries as a dictionary.
        /// </summary>
        IACCoaxRefModelKit this[CalKitConst.ACCoaxialConnectorId key] { get; }

        /// <summary>
        /// Gets the number of ACCoaxRefModelObj objects
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        IEnumerator<IACCoaxRefModelKit> GetEnumerator();

        /// <summary>
        /// Gets the model kits.
        /// </summary>
        IDictionary<CalKitConst.ACCoaxialConnectorId, IACCoaxRefModelKit> Kits { get; }
        #endregion

    }
}
