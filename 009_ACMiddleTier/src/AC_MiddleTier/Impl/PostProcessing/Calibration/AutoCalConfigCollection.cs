/*
 * Holds the two autocal configurations, A and B, both bound to one RFCalibrator, and exposes them
 * through IAutoCalConfigColl by key, enumeration and count. The constructor adds the A entry first
 * and the B entry second. The indexer uses the CalXConfig value cast to int as the list position,
 * so it finds the right entry only while OnePortASub0 and OnePortASub1 equal 0 and 1.
 * Serialization writes and reads back the list alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
 
 
 
 
 

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class AutoCalConfigCollection:IAutoCalConfigColl
    {
        /// <summary>
        /// Collection-wide mode that starts at Normal, kept apart from each entry's own
        /// CalibrationMode, which starts at Both.
        /// </summary>
        MTEnum.CalMode m_eCalMode = MTEnum.CalMode.Normal;
        List<IAutoCalParams> coll;
        private RFCalibrator m_RFCalibrator;

        IAutoCalParams IAutoCalConfigColl.this[MTEnum.CalXConfig key] 
        { 
            get { return coll[(int)key]; } 
            // Replaces an entry in place and never adds one; a key outside the list range throws
            // ArgumentOutOfRangeException.
            set { coll[(int)key] = value; } 
        }
        IEnumerator<IAutoCalParams> IAutoCalConfigColl.GetEnumerator()
        {
            return coll.GetEnumerator();
        }
        int IAutoCalConfigColl.Count { get { return coll.Count; } }

        public AutoCalConfigCollection(RFCalibrator rfCalObj)
        {
            m_RFCalibrator = rfCalObj;
            coll = new List<IAutoCalParams>();
            AutoCalParams Cala = new AutoCalParams(MTEnum.CalXConfig.OnePortASub0, m_RFCalibrator);
            AutoCalParams Calb = new AutoCalParams(MTEnum.CalXConfig.OnePortASub1, m_RFCalibrator);
            coll.Add(Cala);
            coll.Add(Calb);
        }
        public MTEnum.CalMode CalibrationMode { get { return m_eCalMode; } set { m_eCalMode = value; } }

        /// <summary>
        /// This function obtains the object data
        /// </summary>
        protected AutoCalConfigCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Reads the list under the same key GetObjectData writes; m_RFCalibrator stays
                // null here and the mode falls back to its Normal initializer.
                coll = (List<IAutoCalParams>)info.GetValue("AutoCalConfigCollection", typeof(List<IAutoCalParams>));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This function gets the data and stores into the dataholders
        /// </summary>
        /// <returns>void</returns>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("AutoCalConfigCollection", coll);
            }
            catch
            {
                throw;
            }

        }
    }
}
