/*
 * Builds one SSLTMicrostripRefModelKit for each SSLT connector id in the microstrip range and keys
 * it by the matching microstrip id. The public constructor fills the dictionary through CreateKit,
 * while the deserializing constructor instead takes the dictionary that GetObjectData saved under
 * "Kits". InitializeFromClone walks the same id range and copies each clone kit into the kit
 * object already held. The two counting properties scan the range and read each kit's InUse flag,
 * so every id in the range must be a key or indexing throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using AC_MiddleTierPublic.VNAException;

	/// <summary>
	/// Holds one SSLT microstrip kit per id from A35mm_Microstrip through V2_4mm_Microstrip.
	/// </summary>
	[Serializable]
    internal class SSLTMicrostripRefModelKitCollection : 
        ISSLTMicrostripRefModelKitCollection, ISerializable
    {
        #region Member Data

        private Dictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit> kits = null;
        #endregion ////////

        #region Constructor and Clone
        public SSLTMicrostripRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            // CreateKit adds through the Kits property, which returns this field, so the
            // dictionary must exist before it is called.
            this.kits = new Dictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit>();
            this.CreateKit(kitAccess);
        }

		/// <summary>
		/// The stored dictionary replaces construction entirely, so ids that were missing when
		/// saved stay missing.
		/// </summary>
		protected SSLTMicrostripRefModelKitCollection(SerializationInfo info, StreamingContext context)
		{
			try
			{
				kits = (Dictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit>)
					info.GetValue("Kits", typeof(Dictionary<CalKitConst.SSLTMicrostripConnectorId,ISSLTMicrostripRefModelKit>));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSLTMicrostripRefModelKitCollection.", ex);
				// The event log entry is written first, so the failure is recorded even though the
				// exception still reaches the caller.
				throw ex;
			}
		}

		/// <summary>
		/// This method is public here, unlike the explicit implementations in the other
		/// collections, but the saved form is the same.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            try
            {
                info.AddValue("Kits", kits, typeof(Dictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit>));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSLTMicrostripRefModelKitCollection.", ex);
                throw ex;
            }
        }

        internal void InitializeFromClone(ISSLTMicrostripRefModelKitCollection clone)
        {
            // A failure on one id is only logged: kits before it are already copied and kits after
            // it keep their old values. The clone's indexer throws KeyNotFoundException if the
            // clone lacks an id.
            try
            {
                // This calls InitializeFromClone on SSLTMicrostripRefModelKit, which inherits it
                // from CalKit, so only the base kit data is copied, not Model or KitId.
                for (CalKitConst.SSLTConnectorId ssltId = CalKitConst.SSLTConnectorId.A35mm_Microstrip;
                    ssltId <= CalKitConst.SSLTConnectorId.V2_4mm_Microstrip;
                    ssltId++)
                {
                    ((SSLTMicrostripRefModelKit)this.kits[(CalKitConst.SSLTMicrostripConnectorId)ssltId]).InitializeFromClone(clone[(CalKitConst.SSLTMicrostripConnectorId)ssltId]);
                }
            }
            catch (Exception ex) 
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSLTMicrostripRefModelKitCollection.", ex);
            }
        }
        #endregion /////////

        #region Helper Methods
        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            // The loop runs over SSLTConnectorId and casts each value to
            // SSLTMicrostripConnectorId, so both enums must give the microstrip members the same
            // numbers.
            for (CalKitConst.SSLTConnectorId ssltId = CalKitConst.SSLTConnectorId.A35mm_Microstrip;
                ssltId <= CalKitConst.SSLTConnectorId.V2_4mm_Microstrip; ssltId++)
            {
                SSLTMicrostripRefModelKit kit = 
                    new SSLTMicrostripRefModelKit(ssltId, kitAccess);
                // Dictionary.Add throws ArgumentException on a key already present, so CreateKit
                // can only run once on an empty dictionary.
                this.Kits.Add((CalKitConst.SSLTMicrostripConnectorId)ssltId, kit);
            }
        }
        #endregion //////////

        #region ISSLTMicrostripRefModelKitCollection Members
        public IDictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit> Kits
        {
            get { return this.kits; }
        }
        #endregion /////////


        #region IEnumerable Implementation
        /// <summary>
        /// Counts every entry, in use or not, including any key added through the indexer outside
        /// the microstrip range.
        /// </summary>
        public int Count
        {
            get { return this.Kits.Count; }
        }

        public ISSLTMicrostripRefModelKit this[CalKitConst.SSLTMicrostripConnectorId key]
        {
            // The stored value already has this interface type, so the as cast only passes it
            // through. A missing key throws rather than returning null.
            get { return this.Kits[key] as ISSLTMicrostripRefModelKit; }

            // Setting replaces the kit for an existing key or adds a new key. The counting
            // properties only look at ids inside their fixed range.
            set { this.Kits[key] = value; }
        }

        public IEnumerator<ISSLTMicrostripRefModelKit> GetEnumerator()
        {
            // Values come in the dictionary's own order, which is not promised to follow the enum
            // order.
            return this.Kits.Values.GetEnumerator();
        }

        #endregion ////////
        #region Count FixTure
        /// <summary>
        /// Zero-based offset from A35mm_Microstrip of the first unused kit, or -1 when all are in
        /// use.
        /// </summary>
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                int index = -1;
                for (CalKitConst.SSLTMicrostripConnectorId kitId = CalKitConst.SSLTMicrostripConnectorId.A35mm_Microstrip;
                     kitId <= CalKitConst.SSLTMicrostripConnectorId.V2_4mm_Microstrip; kitId++)
                {
                    if (!((ICalKit)this.Kits[kitId]).InUse)
                    {
                        // If the first two ids are in use and the third is not, the loop stops
                        // there and the result is 2.
                        index = (int)(kitId) - (int)CalKitConst.SSLTMicrostripConnectorId.A35mm_Microstrip;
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
                int counter = 0;
                for (CalKitConst.SSLTMicrostripConnectorId kitId = CalKitConst.SSLTMicrostripConnectorId.A35mm_Microstrip;
                     kitId <= CalKitConst.SSLTMicrostripConnectorId.V2_4mm_Microstrip; kitId++)
                {
                    // The result runs from 0 up to the number of ids in the range, with no early
                    // exit, so every kit is visited.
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
