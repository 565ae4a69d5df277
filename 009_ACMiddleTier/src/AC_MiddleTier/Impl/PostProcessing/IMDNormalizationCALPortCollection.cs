/*
 * Holds one receiver-calibration port object per port, in a list where each position equals the
 * port enum's numeric value. The indexer and the enumerator read straight from that list.
 * Serialisation keeps only the list, so ctrller is null after loading.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable()]
    class IMDNormalizationCALPortCollection : IRcvrCalPortCollection, ISerializable
    {
        private IList<IRcvrCalPort> rcvrCalPorts;
        private RcvrCalModule ctrller;

        public IMDNormalizationCALPortCollection(int maxPorts, RcvrCalModule ctrl)
        {
            ctrller = ctrl;
            rcvrCalPorts = new List<IRcvrCalPort>(maxPorts);
            // Entry i is created for port (PortNumberEnum)i. With maxPorts 3 the list holds the
            // ports with values 0, 1 and 2, and the indexer relies on this order.
            for (int i = 0; i < maxPorts; ++i)
            {
                IRcvrCalPort calPort = new RcvrCalPort((AC_MiddleTierPublic.MTEnum.PortNumberEnum)i, ctrl);
                rcvrCalPorts.Add(calPort);
            }
        }

        #region SerializationMethodsAndConstructors

        private IMDNormalizationCALPortCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The stored list is taken as saved, so its length and order are those of the
                // instance that was serialised.
                rcvrCalPorts = (IList<IRcvrCalPort>)info.GetValue("CalPorts", typeof(IList<IRcvrCalPort>));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of RcvrCalPortCollection.", ex);
                throw ex;
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("CalPorts", rcvrCalPorts);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RcvrCalPortCollection.", ex);
                throw ex;
            }
        }
        #endregion SerializationMethodsAndConstructors

        internal IList<IRcvrCalPort> RcvrCalPorts
        {
            get
            {
                return rcvrCalPorts;
            }
            // Swaps the whole list. The indexer then works on the new list, whose order must still
            // match the port values.
            set
            {
                rcvrCalPorts = value;
            }
        }

        public IRcvrCalPort this[AC_MiddleTierPublic.MTEnum.PortNumberEnum key]
        {
            get
            {
                // A key whose numeric value is not below Count makes the list throw
                // ArgumentOutOfRangeException.
                return rcvrCalPorts[(int)(key)];
            }
            // Replaces the entry at the key's position in place; the list size does not change.
            internal set
            {
                rcvrCalPorts[(int)key] = value;
            }
        }


        /// <summary>
        /// Allows the collection to be used in a "foreach" loop.
        /// </summary>
        public System.Collections.Generic.IEnumerator<IRcvrCalPort> GetEnumerator()
        {
            return rcvrCalPorts.GetEnumerator();
        }


        /// <summary>
        /// Count of how many receivers are in this collection
        /// </summary>
        public int Count
        {
            get
            {
                return rcvrCalPorts.Count;
            }
        }
    }
}
