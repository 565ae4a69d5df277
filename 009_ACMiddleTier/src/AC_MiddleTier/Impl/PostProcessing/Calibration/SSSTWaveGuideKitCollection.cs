/*
 * Holds SSST waveguide calibration kits in a dictionary keyed by kit id, creating one
 * SSSTWaveGuideKit for every id from WG_33GHz to WG_90GHz on construction. The whole dictionary is
 * serialized under one key. Cloning copies into the existing kits, and the user-defined properties
 * scan the same id range to report which kits are in use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class SSSTWaveGuideKitCollection : ISSSTWaveGuideKitCollection,ISerializable
    {
        /// <summary>
        /// Filled for the WG_33GHz to WG_90GHz range; every loop steps the id's underlying value by
        /// one between those bounds and indexes this dictionary directly.
        /// </summary>
        private Dictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit> kits;

        public SSSTWaveGuideKitCollection(ICalKitAccessPoint kitAccess)
        {
            kits = new Dictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit>();
            CreateKit(kitAccess);
        }

        //Serializtion constructor
        protected SSSTWaveGuideKitCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The dictionary is restored as one object under Kits, the same key GetObjectData
                // writes; failure is logged and rethrown.
                kits = (Dictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit>)info.GetValue("Kits", typeof(Dictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTWaveGuideKitCollection.", e);
                throw e;
            }

        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Kits", kits);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSSTWaveGuideKitCollection.", e);
                throw e;
            }
        }



        #endregion
        #region Internal Calibration Components Collection Member Functions
        internal void InitializeFromClone(ISSSTWaveGuideKitCollection clone)
        {
            try
            {
                // Entries are updated in place rather than replaced, so each one must be an
                // SSSTWaveGuideKit and the clone must hold every id in the range. A failed cast or
                // a missing key is logged, and the remaining ids are not copied.
                for (CalKitConst.SSSTWaveGuideKitId iter = CalKitConst.SSSTWaveGuideKitId.WG_33GHz; iter <= CalKitConst.SSSTWaveGuideKitId.WG_90GHz; iter++)
                {
                    ((SSSTWaveGuideKit)kits[iter]).InitializeFromClone(clone[iter]);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTWaveGuideKitCollection.", e);
            }
        }
        #endregion
        #region ISSSTWaveGuideKitCollection Members
        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            // Runs only once, from the constructor; a repeated id would make Kits.Add throw.
            for (CalKitConst.SSSTWaveGuideKitId id = CalKitConst.SSSTWaveGuideKitId.WG_33GHz; id <= CalKitConst.SSSTWaveGuideKitId.WG_90GHz; id++)
            {
                SSSTWaveGuideKit kit = new SSSTWaveGuideKit(id, kitAccess);
                Kits.Add(id, kit);
            }
        }
        #endregion
        #region ICalKitCollection Members

        public IDictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit> Kits
        {
            get { return kits; }
        }

        #endregion
        #region ISSSTWaveGuideKitCollection Members


        public int Count
        {
            get { return Kits.Count; }
        }

        public ISSSTWaveGuideKit this[CalKitConst.SSSTWaveGuideKitId key]
        {
            get
            {
                return Kits[key];
            }
            set
            {
                // Can store any ISSSTWaveGuideKit or add a key outside the range, but
                // InitializeFromClone still casts every entry in the range to SSSTWaveGuideKit.
                Kits[key] = value;
            }
        }

        #endregion

        #region IEnumerable<ISSSTWaveGuideKit> Members

        public IEnumerator<ISSSTWaveGuideKit> GetEnumerator()
        {
            return Kits.Values.GetEnumerator();
        }

        #endregion
        /// <summary>
        /// Returns the offset from WG_33GHz of the first unused kit, or -1 when all are in use. For
        /// example, if the first two ids are in use and the third is free, the result is 2.
        /// </summary>
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                int index = -1;
                for (CalKitConst.SSSTWaveGuideKitId iter = CalKitConst.SSSTWaveGuideKitId.WG_33GHz; iter <= CalKitConst.SSSTWaveGuideKitId.WG_90GHz; iter++)
                {
                    if (kits[iter].InUse == false)
                    {
                        index = ((int)iter) - ((int)CalKitConst.SSSTWaveGuideKitId.WG_33GHz);
                        break;
                    }

                }
                return index;
            }
        }

        /// <summary>
        /// Counts the in-use kits within the id range only, which can be fewer than Count if the
        /// indexer has added other keys.
        /// </summary>
        public int UserDefinedCount
        {
            get
            {
                int count = 0;
                for (CalKitConst.SSSTWaveGuideKitId iter = CalKitConst.SSSTWaveGuideKitId.WG_33GHz; iter <= CalKitConst.SSSTWaveGuideKitId.WG_90GHz; iter++)
                {
                    if (kits[iter].InUse == true)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

    }
}
