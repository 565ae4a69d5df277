using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// AutoCal parameters for each AutoCal configuration.
    /// </summary>
    public interface IAutoCalConfigColl
    {
        #region ... Properties ...

        /// <summary>
        /// Gets or sets the <see cref="IAutoCalParams"/> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="IAutoCalParams"/>.
        /// </value>
        IAutoCalParams this[MTEnum.CalXConfig key] { get; set; }


        /// <summary>
        /// Gets the dictionary enumerator.
        /// </summary>
        /// <returns></returns>
        IEnumerator<IAutoCalParams> GetEnumerator();


        /// <summary>
        /// Gets the number of ACTransmissionModelCollection objects
        /// </summary>
        int Count { get; }

        #endregion
    }
}
