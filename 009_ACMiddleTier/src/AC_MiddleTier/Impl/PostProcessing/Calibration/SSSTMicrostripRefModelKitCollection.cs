/*
 * Keeps one SSSTMicrostripRefModelKit per microstrip connector id in a dictionary. CreateKit fills
 * it when the collection is built from an ICalKitAccessPoint; otherwise it is restored whole from
 * serialized data. CreateKit and InitializeFromClone walk the SSSTConnectorId range from
 * A35mm_Microstrip to V2_4mm_Microstrip and cast each id to its SSSTMicrostripConnectorId key, so
 * the two enums must share numeric values there. The UserDefined properties scan the same
 * microstrip range and read each kit's InUse flag.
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
    internal class SSSTMicrostripRefModelKitCollection : 
        ISSSTMicrostripRefModelKitCollection, ISerializable
    {
        #region Member Data

        /// <summary>
        /// Keyed by microstrip connector id. It is created empty and filled in the public
        /// constructor, or replaced whole by deserialization.
        /// </summary>
        private Dictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit> kits = null;
        #endregion ////////

        #region Constructor and Clone
        public SSSTMicrostripRefModelKitCollection(ICalKitAccessPoint kitAccess)
        {
            this.kits = new Dictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit>();
            this.CreateKit(kitAccess);
        }

		protected SSSTMicrostripRefModelKitCollection(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// The dictionary is read back under the single key Kits written by GetObjectData;
				// a missing key throws, and the exception is logged and rethrown.
				kits = (Dictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit>)
					info.GetValue("Kits", typeof(Dictionary<CalKitConst.SSSTMicrostripConnectorId,ISSSTMicrostripRefModelKit>));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTMicrostripRefModelKitCollection.", ex);
				throw ex;
			}
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            try
            {
                info.AddValue("Kits", kits, typeof(Dictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit>));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSSTMicrostripRefModelKitCollection.", ex);
                throw ex;
            }
        }

        internal void InitializeFromClone(ISSSTMicrostripRefModelKitCollection clone)
        {
            try
            {
                // Each kit here is updated in place from the clone's kit under the same key. A
                // missing key or a kit of another class throws; the exception is logged, stops the
                // loop and leaves the remaining kits unchanged.
                for (CalKitConst.SSSTConnectorId sssttId = CalKitConst.SSSTConnectorId.A35mm_Microstrip;
                    sssttId <= CalKitConst.SSSTConnectorId.V2_4mm_Microstrip;
                    sssttId++)
                {
                    ((SSSTMicrostripRefModelKit)this.kits[(CalKitConst.SSSTMicrostripConnectorId)sssttId]).InitializeFromClone(clone[(CalKitConst.SSSTMicrostripConnectorId)sssttId]);
                }
            }
            catch (Exception ex) 
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTMicrostripRefModelKitCollection.", ex);
            }
        }
        #endregion /////////

        #region Helper Methods
        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            // Each kit is built from the SSST id, while its dictionary key is that id cast to the
            // microstrip enum. A kit therefore sits under the key whose numeric value equals its
            // id.
            for (CalKitConst.SSSTConnectorId sssttId = CalKitConst.SSSTConnectorId.A35mm_Microstrip;
                sssttId <= CalKitConst.SSSTConnectorId.V2_4mm_Microstrip; sssttId++)
            {
                SSSTMicrostripRefModelKit kit = 
                    new SSSTMicrostripRefModelKit(sssttId, kitAccess);
                this.Kits.Add((CalKitConst.SSSTMicrostripConnectorId)sssttId, kit);
            }
        }
        #endregion //////////

        #region ISSSTMicrostripRefModelKitCollection Members
        public IDictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit> Kits
        {
            get { return this.kits; }
        }
        #endregion /////////


        #region IEnumerable Implementation
        public int Count
        {
            get { return this.Kits.Count; }
        }

        public ISSSTMicrostripRefModelKit this[CalKitConst.SSSTMicrostripConnectorId key]
        {
            // Throws KeyNotFoundException for an id with no kit; the setter replaces the kit for
            // that key or adds one.
            get { return this.Kits[key] as ISSSTMicrostripRefModelKit; }

            set { this.Kits[key] = value; }
        }

        public IEnumerator<ISSSTMicrostripRefModelKit> GetEnumerator()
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
                // Returns the offset from A35mm_Microstrip of the first kit not in use, or -1 if
                // all are in use. For example, if the first two kits are in use and the third is
                // not, the result is 2.
                int index = -1;
                for (CalKitConst.SSSTMicrostripConnectorId kitId = CalKitConst.SSSTMicrostripConnectorId.A35mm_Microstrip;
                     kitId <= CalKitConst.SSSTMicrostripConnectorId.V2_4mm_Microstrip; kitId++)
                {
                    // Each stored kit is cast to ICalKit to read InUse; an id in the range with no
                    // kit throws KeyNotFoundException.
                    if (!((ICalKit)this.Kits[kitId]).InUse)
                    {
                        index = (int)(kitId) - (int)CalKitConst.SSSTMicrostripConnectorId.A35mm_Microstrip;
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
                // Counts in-use kits over the same A35mm_Microstrip to V2_4mm_Microstrip range, so
                // the result is at most the number of ids in it.
                int counter = 0;
                for (CalKitConst.SSSTMicrostripConnectorId kitId = CalKitConst.SSSTMicrostripConnectorId.A35mm_Microstrip;
                     kitId <= CalKitConst.SSSTMicrostripConnectorId.V2_4mm_Microstrip; kitId++)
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
