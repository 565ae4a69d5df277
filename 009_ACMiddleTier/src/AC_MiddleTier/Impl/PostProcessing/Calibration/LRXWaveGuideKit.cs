/*
 * A waveguide calibration kit tagged with an LRX kit id. It adds that id to the state WaveGuideKit
 * already serializes and clones.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
        internal class LRXWaveGuideKit : WaveGuideKit, ILRXWaveGuideKit
    {
        private CalKitConst.LRXWaveGuideKitId kitId = CalKitConst.LRXWaveGuideKitId.WG_50GHz;
        /// <summary>
        /// The label is looked up in CalKitConst.WaveGuideKitName by the id's integer value, so the
        /// id must fall within that array.
        /// </summary>
        public LRXWaveGuideKit(CalKitConst.LRXWaveGuideKitId id,ICalKitAccessPoint kitAccess): base(kitAccess)
        {
            Label = CalKitConst.WaveGuideKitName[(int)id];
            KitId = id;
        }
        //Serializtion constructor
        protected LRXWaveGuideKit(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // The id is read under the KitId key that GetObjectData writes; a missing key
                // makes the constructor log and throw.
                kitId = (CalKitConst.LRXWaveGuideKitId)info.GetValue("KitId", typeof(CalKitConst.LRXWaveGuideKitId));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of LRXWaveGuideKit.", e);
                throw e;
            }

        }
        #region ISerializable Members
        //required for serialization. used for serialization
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data is written first, then KitId, matching the order in which the
                // serialization constructor restores them.
                base.GetObjectData(info, context);
                info.AddValue("KitId", kitId);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of LRXWaveGuideKit.", e);
                throw e;
            }
        }

        #endregion
        #region Internal Calibration Components Collection Member Functions
        /// <summary>
        /// Copies the base state, then the id. An exception from either is logged and not rethrown,
        /// so a partial copy can remain.
        /// </summary>
        internal void InitializeFromClone(ILRXWaveGuideKit clone)
        {
            try
            {
                base.InitializeFromClone(clone);
                this.kitId = clone.KitId;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurs in InitializeFromClone of ILRXWaveGuideKit.", e);
            }
        }
        #endregion
        #region ILRXWaveGuideKit Members

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.LRXWaveGuideKitId KitId
        {
            get
            {
                return this.kitId;
            }
            set
            {
                this.kitId = value;
            }
        }

        #endregion
    }
}
