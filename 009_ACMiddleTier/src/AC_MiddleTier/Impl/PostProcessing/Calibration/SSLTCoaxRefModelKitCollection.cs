/*
 * Keeps one SSLTCoaxRefModelKit per coaxial connector id in a dictionary. CreateKit fills it when
 * the collection is built from an ICalKitAccessPoint; otherwise it is restored whole from
 * serialized data. Ids are walked as a numeric range of SSLTConnectorId and cast to
 * SSLTCoaxialConnectorId keys, so both enums must number these members alike. InitializeFromClone
 * copies each kit from another collection in place, and the two UserDefined properties scan the
 * N_type to BSMA_f range by each kit's InUse flag.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using AC_MiddleTierPublic.VNAException;

	[Serializable]
    internal class SSLTCoaxRefModelKitCollection : 
        ISSLTCoaxRefModelKitCollection, ISerializable
    {
        #region Member Data

        /// <summary>
        /// Keyed by coaxial connector id. It is created empty and filled in the public constructor,
        /// or replaced whole by deserialization.
        /// </summary>
        private Dictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit> kits = null;
        #endregion ////////

        #region Constructor and Clone
        public SSLTCoaxRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            this.kits = new Dictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit>();
            this.CreateKit(kitAccess);
        }

		protected SSLTCoaxRefModelKitCollection(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// The whole dictionary is read back under the single key Kits, which matches
				// GetObjectData; each kit in it is rebuilt by its own serialization constructor.
				kits = (Dictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit>)
					info.GetValue("Kits", typeof(Dictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit>));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSLTCoaxRefModelKitCollection.", ex);
				throw ex;
			}
		}
		
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
            try
            {
                info.AddValue("Kits", kits, typeof(Dictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit>));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSLTCoaxRefModelKitCollection.", ex);
                throw ex;
            }
        }

        internal void InitializeFromClone(ISSLTCoaxRefModelKitCollection clone)
        {
            try
            {
                // Walks the same id range as CreateKit, updating each kit here in place from the
                // kit the clone holds under the same key. A missing key in either collection
                // throws; the exception is logged, ends the loop early and leaves the later kits
                // unchanged.
                for (CalKitConst.SSLTConnectorId ssltId = CalKitConst.SSLTConnectorId.A10Mto2_4mmF_Coax;
                    ssltId <= (CalKitConst.SSLTConnectorId)CalKitConst.SSLTCoaxialConnectorId.BSMA_f; ssltId++)
                {
                    ((SSLTCoaxRefModelKit)this.kits[(CalKitConst.SSLTCoaxialConnectorId)ssltId]).InitializeFromClone(clone[(CalKitConst.SSLTCoaxialConnectorId)ssltId]);
                }
            }
            catch (Exception ex) 
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSLTCoaxRefModelKitCollection.", ex);
            }
        }
        #endregion /////////

        #region Helper Methods
        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            // The upper bound is the coaxial BSMA_f value cast to SSLTConnectorId, and each id is
            // cast back to form its key. Kit ids and keys therefore line up only while both enums
            // share numeric values over this range.
            for (CalKitConst.SSLTConnectorId ssltId = CalKitConst.SSLTConnectorId.A10Mto2_4mmF_Coax;
                ssltId <= (CalKitConst.SSLTConnectorId)CalKitConst.SSLTCoaxialConnectorId.BSMA_f; ssltId++)
            {
                SSLTCoaxRefModelKit kit = 
                    new SSLTCoaxRefModelKit(ssltId, kitAccess);
                this.Kits.Add((CalKitConst.SSLTCoaxialConnectorId)ssltId, kit);
            }
        }
        #endregion //////////

        #region ISSLTCoaxRefModelKitCollection Members
        public IDictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit> Kits
        {
            get { return this.kits; }
        }
        #endregion /////////


        #region IEnumerable Implementation
        public int Count
        {
            get { return this.Kits.Count; }
        }

        public ISSLTCoaxRefModelKit this[CalKitConst.SSLTCoaxialConnectorId key]
        {
            // The dictionary lookup throws KeyNotFoundException for an id with no kit; the setter
            // replaces the kit for that key or adds one.
            get { return this.Kits[key] as ISSLTCoaxRefModelKit; }

            set { this.Kits[key] = value; }
        }

        public IEnumerator<ISSLTCoaxRefModelKit> GetEnumerator()
        {
            // Yields kits in the dictionary's value order, which is not guaranteed to follow id
            // order.
            return this.Kits.Values.GetEnumerator();
        }

        #endregion ////////
        #region Count FixTure
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                // Returns the offset from N_type of the first kit whose InUse is false, or -1 when
                // every kit from N_type to BSMA_f is in use. For example, if the N_type kit is in
                // use and the next id's kit is not, the result is 1.
                int index = -1;
                for (CalKitConst.SSLTCoaxialConnectorId kitId = CalKitConst.SSLTCoaxialConnectorId.N_type;
                     kitId <= CalKitConst.SSLTCoaxialConnectorId.BSMA_f; kitId++)
                {
                    // The cast assumes each stored kit implements ICalKit; an id in the range with
                    // no kit throws KeyNotFoundException.
                    if (!((ICalKit)this.Kits[kitId]).InUse)
                    {
                        index = (int)(kitId) - (int)CalKitConst.SSLTCoaxialConnectorId.N_type;
                        break;
                    }
                }
                return index;
            }
        }

        /// <summary>
        /// How many kits are in use
        /// </summary>
        public int UserDefinedCount
        {
            get
            {
                // Counts in-use kits over the same N_type to BSMA_f range. Kits with keys outside
                // that range are not counted here, while Count includes every stored kit.
                int counter = 0;
                for (CalKitConst.SSLTCoaxialConnectorId kitId = CalKitConst.SSLTCoaxialConnectorId.N_type;
                     kitId <= CalKitConst.SSLTCoaxialConnectorId.BSMA_f; kitId++)
                {
                    if (((ICalKit)this.Kits[kitId]).InUse)
                    {
                        counter++;
                    }
                }
                return counter;
            }
        }
        #endregion //////////

    }
}
