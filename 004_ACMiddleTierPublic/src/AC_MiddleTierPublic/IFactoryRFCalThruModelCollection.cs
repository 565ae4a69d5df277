using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
   /// <summary>
   /// This collection maintains two thru model. 
   /// One for S21 and one for S12.
   /// </summary>
    public interface IFactoryRFCalThruModelCollection
    {
        #region public Property

        /// <summary>
        /// Count of factory thru model
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns the thru models
        /// </summary>
        IFactoryRFCalThruModel this[MTEnum.TransmissionPort key] { get; }
            

        #endregion

        #region public Method

        /// <summary>
        /// Returns the collection of thru models
        /// </summary>
        /// <returns>Collection of thru models</returns>
        IEnumerator<IFactoryRFCalThruModel> GetEnumerator();

        #endregion
    }
}
