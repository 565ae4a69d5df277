/*
 * Keeps a channel's limit controllers, one per trace, in a list that is rebuilt each time a trace
 * collection is assigned and is indexed by TraceEnum position. Update and clear requests go to
 * every controller in list order. Limit-test state changes go up to the system limit controller,
 * which must be assigned before any report arrives. Serialization writes the list. Deserialization
 * keeps the SerializationInfo in the constructor and reads the list only in OnDeserialization,
 * after the object graph is complete, then drops the kept info.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal abstract class ChannelLimitController : IChannelLimitController, ISerializable, IDeserializationCallback
    {
        private TraceCollection traceCollection = null;
        private SystemLimitController systemLimitController;
		
        // The systemLimitController class needs access to this object
        private List<ILimitController> limitControllerList = new List<ILimitController>(16);	

		internal ChannelLimitController()
		{}

        public SystemLimitController SystemLimitController
        {
            get { return systemLimitController; }
            set { systemLimitController = value; }
        }
        public List<ILimitController> LimitControllerList
        {
            get { return limitControllerList; }
            set { limitControllerList = value; }
        }

        public IEnumerator<ILimitController> GetEnumerator()
        {
            return limitControllerList.GetEnumerator();
        }

        /// <summary>
        /// The foreach casts each entry to the concrete LimitController before calling
        /// UpdateLimits, so entries are treated as that type.
        /// </summary>
        public void UpdateAllLimits()
        {
            foreach(LimitController limitController in this.LimitControllerList)
            {
                limitController.UpdateLimits();
            }
        }

        /// <summary>
        /// Relies on list order matching TraceEnum values. The key is cast to int, so a key whose
        /// value is 2 returns the third controller added by the TraceCollection setter. An index at
        /// or past Count throws ArgumentOutOfRangeException.
        /// </summary>
        public ILimitController this[TraceEnum key]
        {
            get
            {
                return this.limitControllerList[(int) key];
            }
        }

        public TraceCollection TraceCollection
        {
            get { return traceCollection; }
            // Clears the list and then appends each trace's LimitController in enumeration order,
            // which is what keeps indexer positions aligned with traces. Assigning null makes the
            // foreach throw NullReferenceException after the list has already been cleared.
            set
            {
                this.traceCollection = value;
                limitControllerList.Clear();
                ILimitController limitController;
                foreach (Trace trace in this.TraceCollection)
                {
                    limitController = trace.LimitController;
                    limitControllerList.Add(limitController);
                }
            }
        }


        /// <summary>
        /// Passes this channel together with the changed controller, so SystemLimitController must
        /// be set before any limit test reports a change.
        /// </summary>
        internal void ReportLimitTestStateChanged(LimitController limitController)
        {
            this.SystemLimitController.ReportLimitTestStateChanged(this, limitController);
        }

        #region Serialization/Deserialization
        #region Serialization/Deserialization Constructors
        /// <summary>
        /// Only stores the info. Field initializers still run, so the list is a fresh empty list
        /// until OnDeserialization reads the stored entry. Reading the list here could see an
        /// incompletely restored graph.
        /// </summary>
        protected ChannelLimitController(SerializationInfo info, StreamingContext context)
        {
            try
            {
                dsInfo = info;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region Serialization Methods
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LimitControllers", limitControllerList);
        }
        #endregion
        #region Deserialization Method
        /// <summary>
        /// Runs once the whole graph has been deserialized. It then clears dsInfo, so the stored
        /// info is read only once.
        /// </summary>
        public void OnDeserialization(Object sender)
        {
            limitControllerList = (List<ILimitController>)dsInfo.GetValue("LimitControllers", typeof(List<ILimitController>));
            dsInfo = null;
        }
        #endregion

        private SerializationInfo dsInfo;
        #endregion

        /// <summary>
        /// A single static object shared by every instance of every derived class.
        /// </summary>
        public static Object accessLock = new Object();

        public void ClearAllLimitsInChannel()
        {
            foreach (LimitController limit in this.LimitControllerList)
            {
                limit.ClearAll();
            }
        }
    } // end of abstract class ChannelLimitController
} // end of namespace
