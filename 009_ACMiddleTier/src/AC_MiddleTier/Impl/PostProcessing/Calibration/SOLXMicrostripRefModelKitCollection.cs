/*
 * Holds the SOLX microstrip reference-model kits in a dictionary keyed by microstrip connector id,
 * with one kit per id from SOLX_Microstrip_User0 through SOLX_Microstrip_User7. The public
 * constructor creates every kit from the kit access point. The serialization pair stores and
 * restores the whole dictionary under the "Kits" entry. InitializeFromClone copies another
 * collection's kits into the existing ones by position, and the two user-defined properties scan
 * the same range for the InUse flag.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Serializable kit collection.
    /// </summary>
    [Serializable]
    internal class SOLXMicrostripRefModelKitCollection : ISOLXMicrostripRefModelKitCollection, ICalKitCollection, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// CreateKit fills this with the User0 to User7 range, or deserialization replaces it
        /// whole; Kits hands out this same dictionary.
        /// </summary>
        private Dictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit> kits;
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SOLXMicrostripRefModelKitCollection"/> class.
        /// </summary>
        /// <param name="kitAccess">The kit access point.</param>
        public SOLXMicrostripRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            kits = new Dictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit>();
            // The dictionary has to exist first, because CreateKit adds through the Kits property.
            CreateKit(kitAccess);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SOLXMicrostripRefModelKitCollection"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        protected SOLXMicrostripRefModelKitCollection(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {

            try
            {
                // Reads the same "Kits" entry that GetObjectData writes; a missing entry or a
                // different type fails here, and the error is logged and rethrown.
                kits = (Dictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit>)
                    info.GetValue("Kits", typeof(Dictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SOLXMicrostripRefModelKitCollection.", e);
                throw e;
            }
        }

        #endregion

        //***********************************************************
        // ISerializable interface implementation
        //***********************************************************
        #region ISerializable Implementation

        /// <summary>
        /// Gets the serializable data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        public void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            
            try
            {
                // Because this method is public, it can be called on the class directly as well as
                // through ISerializable; the dictionary is stored as one value.
                info.AddValue("Kits", this.kits);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SOLXMicrostripRefModelKitCollection.", e);
                throw e;
            }

        }

        #endregion

        /// <summary>
        /// Initializes from clone.
        /// </summary>
        /// <param name="clone">The clone.</param>
        internal void InitializeFromClone(ISOLXMicrostripRefModelKitCollection clone)
        {
            try
            {
                int index = 0;
                // The source kits, in the order clone.Kits.Values enumerates them; the loop pairs
                // the n-th of them with the n-th user id, with no label check.
                List<ISOLXMicrostripRefModelKit> sublist = new List<ISOLXMicrostripRefModelKit>(clone.Kits.Values);
                // Each slot from User0 to User7 copies sublist[index], then has its KitId set back
                // to its own id. For example, User3 takes sublist[3]. A source with fewer kits
                // makes the list indexing throw, and the catch below logs that.
                for (CalKitConst.SOLXMicrostripConnectorId id = CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User0; id <= CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User7; ++id)
                {
                    ((SOLXMicrostripRefModelKit)kits[id]).InitializeFromClone(sublist[index]);
                    ((SOLXMicrostripRefModelKit)kits[id]).KitId = (CalKitConst.SOLXConnectorId)id;

                    ++index;
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so slots copied before a failure keep the
                // new values and later slots keep their old ones.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SolxCoaxRefModelKit.", e);
                // swallow because no one can do anything about errors in this routine
            }
        }

        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            for (CalKitConst.SOLXMicrostripConnectorId id = CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User0; id <= CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User7; ++id)
            {
                // The microstrip id is cast by its numeric value to SOLXConnectorId, which becomes
                // the kit's own id.
                SOLXMicrostripRefModelKit kit = new SOLXMicrostripRefModelKit((CalKitConst.SOLXConnectorId)id, kitAccess);

                // Add throws on a duplicate key; this runs only from the constructor, on an empty
                // dictionary.
                Kits.Add(id, kit);
            }
        }

        /// <summary>
        /// All kits indexed by an enumeration.
        /// </summary>
        public IDictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit> Kits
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
        public ISOLXMicrostripRefModelKit this[CalKitConst.SOLXMicrostripConnectorId key]
        {
             get 
            {
                 // There is no catch here, so a key that is not in the dictionary throws
                 // KeyNotFoundException to the caller.
                 return this.Kits[key];
            }
              set 
            {
                // Replaces the kit for an existing key, or adds a new entry to the shared
                // dictionary.
                this.Kits[key] = value;
            }
        }
        /// <summary>
        /// Enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<ISOLXMicrostripRefModelKit> GetEnumerator()
        {
            // Enumerates the kit values in the dictionary's own order, which is not guaranteed to
            // follow the ids.
            return this.Kits.Values.GetEnumerator();
        }
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                // Returns the offset from User0 of the first kit that is not InUse, or -1 when all
                // are in use. For example, with User0 to User2 in use and User3 free, the result
                // is 3.
                int index = -1;
                for (CalKitConst.SOLXMicrostripConnectorId id = CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User0; id <= CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User7; ++id)
                {
                    if (!((ICalKit)this.kits[id]).InUse)
                        {
                            index = (int)id - (int)CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User0;
                            break;
                        }
                }
                return index;
            }
        }
        public int UserDefinedCount
        {
            get
            {
                // Counts the kits from User0 to User7 that report InUse; with none in use, the
                // result is 0.
                int count = 0;
                for (CalKitConst.SOLXMicrostripConnectorId id = CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User0; id <= CalKitConst.SOLXMicrostripConnectorId.SOLX_Microstrip_User7; ++id)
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
