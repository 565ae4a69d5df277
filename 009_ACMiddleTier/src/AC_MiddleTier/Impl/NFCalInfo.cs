using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Class to store the information about the NF cal - basically stores in the cal
    /// </summary>
    [Serializable]
    internal class NFCalInfo : INFCalInfo, ISerializable
    {
        #region Private fields
        protected int numFreq;
        protected IHardwareCalStatus calInfo;
        protected List<double> freqList;
        protected double calStrtFreq = 70E3;
        /// <summary>
        /// These defaults are replaced by the constructor's configuration values. They remain only
        /// when a deserialized stream lacks StartFreq or StopFreq.
        /// </summary>
        protected double calStopFreq = 70E9;
        protected uint calVersionNum = 1;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public NFCalInfo()
        {
            calStrtFreq = SystemControl.Instance.Configuration.LowRcvrFreq;
            calStopFreq = SystemControl.Instance.Configuration.HighRcvrFreq;
            // freqList starts empty here. After deserialization it stays null if the stream has no
            // FreqList entry.
            freqList = new List<double>();
            this.calInfo = new PostProcessing.CalStatusWithoutDSPTimeStamp();
        }

        /// <summary>
        /// De-serialization constructor
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">Context where serialization happened</param>
        protected NFCalInfo(SerializationInfo info, StreamingContext context)
        {
            // Missing entries keep their initializer values, and errors are logged, not thrown, so
            // a partly read record still constructs.
            try
            {
                foreach (SerializationEntry field in info)
                {
                    switch (field.Name)
                    {
                        case "StartFreq":
                            calStrtFreq = (double)field.Value;
                            break;
                        case "StopFreq":
                            calStopFreq = (double)field.Value;
                            break;
                        case "NumFreq":
                            numFreq = (int)field.Value;
                            break;
                        case "FreqList":
                            freqList = (List<double>)field.Value;
                            break;
                        case "VersionNum":
                            calVersionNum = (uint)field.Value;
                            break;
                        case "CalInfo":
                            calInfo = (IHardwareCalStatus)field.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NFCalInfo", ex);
            }
        }

        /// <summary>
        /// Serialization method
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">Context of serialization</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These keys must stay identical to the case labels in the deserialization
                // constructor.
                info.AddValue("StartFreq", calStrtFreq);
                info.AddValue("StopFreq", calStopFreq);
                info.AddValue("NumFreq", numFreq);
                info.AddValue("FreqList", freqList);
                info.AddValue("VersionNum", calVersionNum);
                info.AddValue("CalInfo", calInfo);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NFCalInfo.", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets an object with information about the calibration status.
        /// </summary>
        public IHardwareCalStatus Status { get { return calInfo; } }

        /// <summary>
        /// Initializes data from a class.
        /// </summary>
        /// <param name="clone">Class containing data we will populate this class with.</param>
        internal virtual void InitializeFromClone(INFCalInfo clone)
        {
            // Only the version number and the status are copied. Frequencies and point count are
            // copied separately by the owning data class.
            calVersionNum = clone.CalVersionNum;
            this.InternalCalInfo.InitializeFromClone(clone.Status);
        }

        #region Helper function
        /// <summary>
        /// Sets everything to default.
        /// </summary>
        internal virtual void SetToDefault()
        {
            // Only the point count and the existence flag are reset. The frequency list, start,
            // stop and version keep their values.
            this.numFreq = 0;
            ((PostProcessing.CalStatusWithoutDSPTimeStamp)this.calInfo).CalExist = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating whether a cal exists&#x002e;
        /// </summary>
        public bool IsCalExist { get { return this.calInfo.CalExist; } }

        /// <summary>
        /// Gets/Sets the starting frequency of the cal
        /// </summary>
        public double CalStartFreq { get { return this.calStrtFreq; } set { this.calStrtFreq = value; } }

        /// <summary>
        /// Gets/Sets the stop frequency of the cal
        /// </summary>
        public double CalStopFreq { get { return this.calStopFreq; } set { this.calStopFreq = value; } }

        /// <summary>
        /// Get the number of frequency points performed during the cal
        /// </summary>
        public int CalNumFreq { get { return this.numFreq; } internal set { this.numFreq = value; } }

        /// <summary>
        /// Gets the frequency list for the performed cal
        /// </summary>
        public List<double> CalFreqList { get { return this.freqList; } set { this.freqList = value; } }

        /// <summary>
        /// Gets/Sets the cal version number
        /// </summary>
        public uint CalVersionNum { get { return this.calVersionNum; } set { this.calVersionNum = value; } }

        /// <summary>
        /// Gets the cal info as an object 
        /// </summary>                                                           
        internal PostProcessing.CalStatusWithoutDSPTimeStamp InternalCalInfo
        {
            get { return (PostProcessing.CalStatusWithoutDSPTimeStamp)calInfo; }
        }

        #endregion
    }
}
