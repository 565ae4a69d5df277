/*
 * Holds LRX waveguide calibration kits in a dictionary keyed by kit id, creating one
 * LRXWaveGuideKit per id on construction. The whole dictionary is serialized under one key. Every
 * loop walks the ids from WG_50GHz to WG_50GHz, so with these bounds the collection holds a single
 * kit. Cloning copies kit by kit into the existing entries, and the user-defined properties report
 * which of those kits are in use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    internal class LRXWaveGuideKitCollection : ILRXWaveGuideKitCollection,ISerializable
    {
        private Dictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit> kits;

        public LRXWaveGuideKitCollection(ICalKitAccessPoint kitAccess)
        {
            kits = new Dictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit>();
            CreateKit(kitAccess);
        }

        //Serializtion constructor
        protected LRXWaveGuideKitCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The dictionary is restored as one object under Kits, the same key GetObjectData
                // writes.
                kits = (Dictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit>)info.GetValue("Kits", typeof(Dictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of LRXWaveGuideKitCollection.", e);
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
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of LRXWaveGuideKitCollection.", e);
                throw e;
            }
        }



        #endregion
        #region Internal Calibration Components Collection Member Functions
        internal void InitializeFromClone(ILRXWaveGuideKitCollection clone)
        {
            try
            {
                // Entries are updated in place rather than replaced, so each one must be an
                // LRXWaveGuideKit and the clone must hold every id. A failed cast or a missing key
                // throws, which is logged, and later ids are not copied.
                for (CalKitConst.LRXWaveGuideKitId iter = CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter <= CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter++)
                {
                    ((LRXWaveGuideKit)kits[iter]).InitializeFromClone(clone[iter]);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of LRXWaveGuideKitCollection.", e);
            }
        }
        #endregion
        #region ILRXWaveGuideKitCollection Members
        private void CreateKit(ICalKitAccessPoint kitAccess)
        {
            // Kits.Add throws on a duplicate id, so this runs only once, from the constructor.
            for (CalKitConst.LRXWaveGuideKitId id = CalKitConst.LRXWaveGuideKitId.WG_50GHz; id <= CalKitConst.LRXWaveGuideKitId.WG_50GHz; id++)
            {
                LRXWaveGuideKit kit = new LRXWaveGuideKit(id, kitAccess);
                Kits.Add(id, kit);
            }
        }
        #endregion
        #region ICalKitCollection Members

        public IDictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit> Kits
        {
            get { return kits; }
        }

        #endregion
        #region ILRXWaveGuideKitCollection Members


        public int Count
        {
            get { return Kits.Count; }
        }

        public ILRXWaveGuideKit this[CalKitConst.LRXWaveGuideKitId key]
        {
            get
            {
                return Kits[key];
            }
            set
            {
                // Can store any ILRXWaveGuideKit or add a new key, but InitializeFromClone still
                // casts each entry in the id range to LRXWaveGuideKit.
                Kits[key] = value;
            }
        }

        #endregion

        #region IEnumerable<ILRXWaveGuideKit> Members

        public IEnumerator<ILRXWaveGuideKit> GetEnumerator()
        {
            return Kits.Values.GetEnumerator();
        }

        #endregion
        /// <summary>
        /// Returns the offset from WG_50GHz of the first kit not in use, or -1 when every kit is in
        /// use; with the single id here the result is 0 or -1.
        /// </summary>
        public int UserDefinedNextAvailableIndex
        {
            get
            {
                int index = -1;
                for (CalKitConst.LRXWaveGuideKitId iter = CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter <= CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter++)
                {
                    if (kits[iter].InUse == false)
                    {
                        index = ((int)iter) - ((int)CalKitConst.LRXWaveGuideKitId.WG_50GHz);
                        break;
                    }

                }
                return index;
            }
        }

        /// <summary>
        /// Counts only the kits within the id range whose InUse is true, so keys added through the
        /// indexer are not included, unlike in Count.
        /// </summary>
        public int UserDefinedCount
        {
            get
            {
                int count = 0;
                for (CalKitConst.LRXWaveGuideKitId iter = CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter <= CalKitConst.LRXWaveGuideKitId.WG_50GHz; iter++)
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
