/*
 * Holds the SOLX coaxial reference-model kits in a dictionary keyed by coaxial connector id, with
 * one kit per id from SOLX_Coaxial_2_4mm through SOLX_Coaxial_User7. The public constructor builds
 * every kit from the kit access point. The serialization pair stores and restores the whole
 * dictionary under a single "Kits" entry. InitializeFromClone copies another collection's kits
 * into the existing ones, and the two user-defined properties scan the User0 to User7 range for
 * the InUse flag.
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
    internal class SOLXCoaxRefModelKitCollection : ISOLXCoaxRefModelKitCollection, ICalKitCollection, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Filled by CreateKit on normal construction, or replaced whole on deserialization; Kits
        /// returns this same dictionary, so changes made through Kits or the indexer setter land
        /// here.
        /// </summary>
        private Dictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit> kits;
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SOLXCoaxRefModelKitCollection"/> class.
        /// </summary>
        /// <param name="kitAccess">The kit access point.</param>
        public SOLXCoaxRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            kits = new Dictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit>();
            // CreateKit adds through the Kits property, which returns this field, so the
            // dictionary has to exist before the call.
            CreateKit(kitAccess);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SOLXCoaxRefModelKitCollection"/> class.
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected SOLXCoaxRefModelKitCollection(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // The key "Kits" and the dictionary type must match what GetObjectData stores;
                // otherwise GetValue fails, and the error is logged and rethrown.
                kits = (Dictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit>)
                    info.GetValue("Kits", typeof(Dictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SOLXCoaxRefModelKitCollection.", e);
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
        void System.Runtime.Serialization.ISerializable.GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            
            // Because this is an explicit implementation, it can only be reached through
            // ISerializable; the dictionary and its kits go to the formatter as one value under
            // "Kits".
            try
            {
                info.AddValue("Kits", this.kits);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SOLXCoaxRefModelKitCollection.", e);
                throw e;
            }
        }

        #endregion
        /// <summary>
        /// Initializes from clone.
        /// </summary>
        /// <param name="clone">The clone.</param>
        internal void InitializeFromClone(ISOLXCoaxRefModelKitCollection clone)
        {
            try
            {
                int index = 0;
                // The source kits, in the order clone.Kits.Values enumerates them; index moves
                // forward only when a kit is copied.
                List<ISOLXCoaxRefModelKit> sublist = new List<ISOLXCoaxRefModelKit>(clone.Kits.Values);
                for (CalKitConst.SOLXCoaxialConnectorId id = CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_2_4mm; id <= CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User7; ++id)
                {
                    // A user slot always takes the next source kit. A fixed connector slot takes
                    // it only when its Label equals that kit's Label; otherwise the slot is
                    // skipped and the same source kit is tried against the next id. For example,
                    // if the 2.4mm label matches sublist[0], that kit is copied and index becomes
                    // 1; if it does not match, the next id is compared with sublist[0]. After a
                    // copy, KitId is set back to this slot's id.
                    if (id >= CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User0 || this.kits[id].Label == sublist[index].Label)
                    {
                        ((SOLXCoaxRefModelKit)kits[id]).InitializeFromClone(sublist[index]);
                        ((SOLXCoaxRefModelKit)kits[id]).KitId = (CalKitConst.SOLXConnectorId)id;
                        ++index;
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so kits copied before the failure keep
                // their new values and the rest keep their old ones.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SolxCoaxRefModelKit.", e);
                // swallow because no one can do anything about errors in this routine
            }
        }

        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            for (CalKitConst.SOLXCoaxialConnectorId id = CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_2_4mm; id <= CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User7; ++id)
            {
                // The coaxial id is cast to SOLXConnectorId by its numeric value, so the kit's own
                // id has the same number as its dictionary key.
                SOLXCoaxRefModelKit kit = new SOLXCoaxRefModelKit((CalKitConst.SOLXConnectorId)id, kitAccess);

                Kits.Add(id, kit);
            }
        }

        /// <summary>
        /// All kits indexed by an enumeration.
        /// </summary>
        public IDictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit> Kits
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
        public ISOLXCoaxRefModelKit this[CalKitConst.SOLXCoaxialConnectorId key]
        {
             get 
            {
                // A key that is not in the dictionary makes the lookup throw; the catch turns that
                // into a null result instead.
                ISOLXCoaxRefModelKit retVal = null;
                try
                {
                    retVal = this.Kits[key];
                }
                catch (Exception)
                {
                    retVal = null;
                }

                return retVal;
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
        public IEnumerator<ISOLXCoaxRefModelKit> GetEnumerator()
        {
            return this.Kits.Values.GetEnumerator();
        }
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                // Returns the offset from User0 of the first user slot whose kit is not InUse, or
                // -1 when every slot from User0 to User7 is in use. For example, with User0 and
                // User1 in use and User2 free, the result is 2.
                int index = -1;
                for (CalKitConst.SOLXCoaxialConnectorId id = CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User0; id <= CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User7; ++id)
                {
                    if (!((ICalKit)this.kits[id]).InUse)
                    {
                        index = (int)id - (int)CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User0;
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
                // Counts the user slots from User0 through User7 whose kit reports InUse; the
                // fixed connector kits are never counted.
                int count = 0;
                for (CalKitConst.SOLXCoaxialConnectorId id = CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User0; id <= CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_User7; ++id)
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
