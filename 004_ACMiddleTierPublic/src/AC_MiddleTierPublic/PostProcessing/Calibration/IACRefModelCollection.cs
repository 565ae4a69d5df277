using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for Reflection models collection
    /// </summary>
    public interface IACRefModelCollection
    {

        #region ... Properties ...

        /// <summary>
        /// Keyed by object, so implementations decide the key type. A mismatched key type is not
        /// caught at compile time.
        /// </summary>
        IACRefModel this[object key] { get; set; }

        /// <summary>
        /// Gets the number of ACRefModelObj objects
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets enumerator
        /// </summary>
        IEnumerator<IACRefModel> GetEnumerator();

        #endregion

    }
}
