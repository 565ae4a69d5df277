/*
 * Receiver calibration built on RcvrCal that writes its own serialised form and resets itself
 * through SetToDefault. Reading back goes wholly through the base serialisation constructor. The
 * key names written in GetObjectData are therefore all that path gets to see.
 */
using System;
using System.Runtime.Serialization;
using RalleRa;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable()]
    class IMDNormalizationCAL : RcvrCal, ISerializable
    {
        public IMDNormalizationCAL(AC_MiddleTierPublic.MTEnum.MeasChannelEnum rcvrType,
                      AC_MiddleTierPublic.MTEnum.PortNumberEnum rcvrPort, RcvrCalModule ctrl)
            : base(rcvrType, rcvrPort, ctrl)
        {
            // The base constructor receives the same arguments, and these fields are set again
            // here. isApply starts false, so a new cal is not applied.
            controller = ctrl;
            this.rcvrType = rcvrType;
            this.rcvrPort = rcvrPort;
            isApply = false;
        }

        #region SerializationMethodsAndConstructors

        public IMDNormalizationCAL(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Failures are logged and rethrown, so serialising the object fails instead of writing a
        /// partial record.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("MeasChannel", rcvrType);
                info.AddValue("DrivingPort", drivingPort);
                info.AddValue("ReceiverPort", rcvrPort);
                info.AddValue("StartFreq", calStrtFreq);
                info.AddValue("StopFreq", calStopFreq);
                info.AddValue("NumFreq", numFreq);
                info.AddValue("CalInfo", calInfo);
                info.AddValue("FreqList", freqList);
                info.AddValue("Coefficients", coefficients);
                info.AddValue("InterpolatedCoefficients", interpolatedCoefficients);
                info.AddValue("CurrentCoefficients", currentCoefficients);
                info.AddValue("EffPwrUsed", calEffPwrUsed);
                info.AddValue("VersionNum", calVersionNum);
                info.AddValue("IsApply", isApply);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RcvrCal.", ex);
                throw ex;
            }
        }
        #endregion SerializationMethodsAndConstructors

        #region General

        /// <summary>
        /// Adds nothing to the base copy.
        /// </summary>
        internal override void InitializeFromClone(IRcvrCal clone)
        {
            base.InitializeFromClone(clone);
        }

        /// <summary>
        /// numFreq and CalExist are cleared before InterpolatedFlatnessCal runs, so that call sees
        /// the empty state.
        /// </summary>
        internal override void SetToDefault()
        {
            isApply = false;
            numFreq = 0;
            this.InternalCalInfo.CalExist = false;

            InterpolatedFlatnessCal();
        }
        #endregion General
    }
}
