/*
 * Abstract base for per-port thru and reciprocity calibration subsets, holding the transmission
 * port key, a used flag and a reference to the shared calibration parameters. Only the key and the
 * used flag are serialized. The shared parameters are reattached through SetParent, and
 * InitializeFromClone copies the two persisted fields from another subset.
 */
using System;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    abstract class ThruRecipCalSubSet : IThruRecipCalSubSet, ISerializable
    {
        TransmissionPort key = TransmissionPort.Port_Undefined;
        bool isUsed;
        /// <summary>
        /// Not serialized, so it is null after deserialization until SetParent is called;
        /// MixerGainCalSubSet checks it for null before use.
        /// </summary>
        protected IICommonRFCalParamAccess commonStruct;

        #region Singleton Constructors
        public ThruRecipCalSubSet(TransmissionPort key, bool used, IICommonRFCalParamAccess c)
        {
            this.key = key;
            isUsed = used;
            this.commonStruct = c;
        }
        #endregion

        #region Serialization
        protected ThruRecipCalSubSet(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // A missing key makes GetValue or GetBoolean throw, and the exception propagates,
                // so deserialization of the whole object fails.
                key = (TransmissionPort)info.GetValue("Key", typeof(TransmissionPort));
                isUsed = info.GetBoolean("IsUsed");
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
                info.AddValue("Key", key);
                info.AddValue("IsUsed", isUsed);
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
        /// Copies only the persisted fields; commonStruct keeps its current value.
        /// </summary>
        internal void InitializeFromClone(IThruRecipCalSubSet clone)
        {
            isUsed = clone.IsUsed;
            key = clone.Key;

        }
        #endregion


        #region Properties

        public bool IsUsed
        {
            get { return isUsed; }
            // Internal, so only code in this assembly can change whether the port takes part in
            // the calibration.
            internal set
            {
                {
                    isUsed = value;
                }
            }
        }
        #endregion

        #region Read-only Properties
        public TransmissionPort Key
        {
            get { return key; }
        }
        #endregion
    }
}
