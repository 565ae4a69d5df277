using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// What every calibration port (MSSST, broadband) shares: the calibration parameters it
    /// belongs to and whether the port takes part in the calibration. The ports name it CalPort;
    /// it stands under another name because MTEnum.CalPort, which the calibration files import,
    /// holds that one.
    /// </summary>
    [Serializable]
    internal abstract class CalPortBase : ICalPort, ISerializable
    {
        protected IICommonRFCalParamAccess commonStruct;
        private bool isPortUsedInCal;

        protected CalPortBase(IICommonRFCalParamAccess commonStruct)
        {
            this.commonStruct = commonStruct;
        }

        protected CalPortBase(SerializationInfo info, StreamingContext context)
        {
            this.isPortUsedInCal = info.GetBoolean("IsPortUsedInCal");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IsPortUsedInCal", this.isPortUsedInCal);
        }

        /// <summary>Set again after deserialization, when the port's collection is restored.</summary>
        internal IICommonRFCalParamAccess CommonStruct
        {
            get { return this.commonStruct; }
            set { this.commonStruct = value; }
        }

        public bool IsPortUsedInCal
        {
            get { return this.isPortUsedInCal; }
            set { this.isPortUsedInCal = value; }
        }
    }
}
