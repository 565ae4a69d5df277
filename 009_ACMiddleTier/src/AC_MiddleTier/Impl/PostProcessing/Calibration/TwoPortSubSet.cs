/*
 * Abstract base for two-port calibration subsets identified by a calibration number, holding the
 * port selection, load type, used flag and a reference to the shared calibration parameters. The
 * four value fields are serialized and can be copied from either a two-port or a mixer-match
 * subset. The shared parameters are attached separately through SetParent. IsUsed reports the
 * stored flag, except for CalNum_2, whose use also depends on the system's external ports test set
 * being on.
 */
using System;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    abstract class TwoPortSubSet : ISerializable
    {
        protected CalNum key;
        bool isUsed;
        protected IICommonRFCalParamAccess commonStruct;
        /// <summary>
        /// Not set by the public constructor, so it holds the enum default until it is assigned,
        /// deserialized or cloned.
        /// </summary>
        protected LoadType loadType;
        protected TransmissionPort port = TransmissionPort.Port_Undefined;


        #region Singleton Constructors
        public TwoPortSubSet(CalNum key, TransmissionPort p, bool used, IICommonRFCalParamAccess c)
        {
            this.key = key;
            this.port = p;
            isUsed = used;
            this.commonStruct = c;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Reads Port, IsUsed, LoadType and Key. Any missing key throws and the exception
        /// propagates; commonStruct is not restored.
        /// </summary>
        protected TwoPortSubSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                port = (TransmissionPort)info.GetValue("Port", typeof(TransmissionPort));
                isUsed = info.GetBoolean("IsUsed");
                loadType = (LoadType)info.GetValue("LoadType", typeof(LoadType));
                key = (CalNum)info.GetValue("Key", typeof(CalNum));
            }
            catch
            {
                throw;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Port", port);
                info.AddValue("IsUsed", isUsed);
                info.AddValue("LoadType", loadType);
                info.AddValue("Key", key);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Parent

        internal void SetParent(IICommonRFCalParamAccess c)
        {
            commonStruct = c;
        }

        /// <summary>
        /// Stores the result of the clone's IsUsed getter. For a source implemented like this
        /// class, a CalNum_2 subset read while the test set is off therefore copies as false, even
        /// if its own stored flag is true.
        /// </summary>
        internal void InitializeFromClone(ITwoPortCalSubSet clone)
        {
            isUsed = clone.IsUsed;
            port = clone.PortSelection;
            loadType = clone.LoadType;
            key = clone.CalNum;
        }

        /// <summary>The same copy from a mixer-match subset.</summary>
        internal void InitializeFromClone(IMixerMatchCalSubSet clone)
        {
            isUsed = clone.IsUsed;
            port = clone.PortSelection;
            loadType = clone.LoadType;
            key = clone.CalNum;
        }
        #endregion


        #region Read-only Properties
        public CalNum CalNum
        {
            get { return key; }
        }

        public TransmissionPort PortSelection
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Returns whether this calibration is used. For CalNum_2 it returns
        /// false when the external ports test set is not on.
        /// </summary>
        public bool IsUsed
        {
            get 
            {
                // The stored flag is left untouched, so turning the test set back on restores the
                // previous answer, and GetObjectData writes the stored flag rather than this
                // result. For CalNum_2 only, reading this property requires SystemControl.Instance
                // and its Configuration to be available.
                if(CalNum==AC_MiddleTierPublic.MTEnum.CalNum.CalNum_2 
                    && !SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    return false;
                return isUsed; 
            }
            internal set { isUsed = value; }
        }

        public LoadType LoadType
        {
            get { return loadType; }
            set { loadType = value; }
        }
        #endregion
    }
}
