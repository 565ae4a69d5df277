using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Serializable kit collection.
    /// </summary>
    [Serializable]
    class SSSTCoaxRefModelKitCollection : ISSSTCoaxRefModelKitCollection, ICalKitCollection, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// One kit per coaxial id, from 2.4mm through User7.
        /// </summary>
        private Dictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit> kits;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTCoaxRefModelKitCollection"/> class.
        /// </summary>
        /// <param name="kitAccess">The kit access point.</param>
        public SSSTCoaxRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            kits = new Dictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit>();
            // Fills the whole id range so that the indexer and the user-slot loops always find
            // their keys.
            CreateKit(kitAccess);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTCoaxRefModelKitCollection"/> class.
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected SSSTCoaxRefModelKitCollection(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {

            try
            {
                // The key must match "Kits" as written in GetObjectData.
                kits = (Dictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit>)
                    info.GetValue("Kits", typeof(Dictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTCoaxRefModelKitCollection.", e);
                throw e;
            }
        }

        #endregion

        //***********************************************************
        // ISerializable interface implementation
        //***********************************************************
        #region ISerializable Implementation

        /// <summary>
        /// Sets the ISerializable data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            try
            {
                info.AddValue("Kits", this.kits);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSSTCoaxRefModelKitCollection.", e);
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Initializes from clone.
        /// </summary>
        /// <param name="clone">The clone.</param>
        internal void InitializeFromClone(ISSSTCoaxRefModelKitCollection clone)
        {
            // Copies by matching id, so the source must hold every id in the range or clone[id]
            // throws and the copy stops part way.
            try
            {
                // there must be an equal number of kits and the same type or else this will cause a problem
                for (CalKitConst.SSSTCoaxialConnectorId id = CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_2_4mm; id <= CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User7; ++id)
                {
                    ((SSSTCoaxRefModelKit)kits[id]).InitializeFromClone(clone[id]);
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, so kits copied before the failure keep their new values.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTCoaxRefModelKitCollection.", e);
                // swallow because no one can do anything about errors in this routine
            }
        }

        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            for (CalKitConst.SSSTCoaxialConnectorId id = CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_2_4mm; id <= CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User7; ++id)
            {
                // The coaxial id is cast to SSSTConnectorId by value, and the kit's label comes
                // from that number.
                SSSTCoaxRefModelKit kit = new SSSTCoaxRefModelKit((CalKitConst.SSSTConnectorId)id, kitAccess);
     
                Kits.Add(id, kit);
            }
        }

        /// <summary>
        /// All kits indexed by an enumeration.
        /// </summary>
        public IDictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit> Kits
        {
            get
            {
                return kits;
            }
        }

        /// <summary>
        /// Return the item count
        /// </summary>
        public int Count
        {
            get
            {
                return this.Kits.Count;
            }
        }

        /// <summary>
        /// Indexer.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ISSSTCoaxRefModelKit this[CalKitConst.SSSTCoaxialConnectorId key]
        {
             get 
            {
                 // Throws for an id that is not present, unlike the SOLX coaxial indexer, which
                 // returns null.
                 return this.Kits[key];
            }
              set 
            {
                this.Kits[key] = value;
            }
        }
        /// <summary>
        /// Enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<ISSSTCoaxRefModelKit> GetEnumerator()
        {
            return this.Kits.Values.GetEnumerator();
        }
        /// <summary>
        /// Returns the first free user slot numbered 0..7, or -1 when all eight are in use.
        /// </summary>
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                int index = -1;
                for (CalKitConst.SSSTCoaxialConnectorId id = CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User0; id <= CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User7; ++id)
                {
                    if (!((ICalKit)this.kits[id]).InUse)
                    {
                        index = (int)id - (int)CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User0;
                        break;
                    }
                }
                return index;
            }
        }
        /// <summary>
        /// Counts the user kits in use, giving a value from 0 to 8.
        /// </summary>
        public int UserDefinedCount
        {
            get
            {
                int count = 0;
                for (CalKitConst.SSSTCoaxialConnectorId id = CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User0; id <= CalKitConst.SSSTCoaxialConnectorId.SSST_Coaxial_User7; ++id)
                {
                    if (((ICalKit)this.kits[id]).InUse)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
    }
}
