/*
 * Groups the three receiver calibrations of one port, one each for the Test, Ref and Noise
 * channels, and exposes them read-only. The constructor creates them as RcvrCal objects sharing
 * the given controller. Serialisation stores the three cals and the port number but not the
 * controller, so ctrller is null in a deserialised instance.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable()]
    class IMDNormalizationCALPort : IRcvrCalPort, ISerializable
    {
        private IRcvrCal test;
        private IRcvrCal refChan;
        private IRcvrCal noiseChan;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum;
        private RcvrCalModule ctrller;

        public IMDNormalizationCALPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum port, RcvrCalModule controller)
        {
            ctrller = controller;
            portNum = port;
            // Each channel gets its own RcvrCal for the same port, and all of them are tied to the
            // same controller.
            test = new RcvrCal(AC_MiddleTierPublic.MTEnum.MeasChannelEnum.Test, port, controller);
            refChan = new RcvrCal(AC_MiddleTierPublic.MTEnum.MeasChannelEnum.Ref, port, controller);
            noiseChan = new RcvrCal(AC_MiddleTierPublic.MTEnum.MeasChannelEnum.Noise, port, controller);
        }

        #region SerializationMethodsAndConstructors

        /// <summary>
        /// The serialisation formatter finds this constructor through reflection. A missing
        /// TestChannel, RefChannel or PortNum is logged and rethrown; only the noise channel may be
        /// absent.
        /// </summary>
        private IMDNormalizationCALPort(SerializationInfo info, StreamingContext context)
        {
            try
            {
                test = (IRcvrCal)info.GetValue("TestChannel", typeof(IRcvrCal));
                refChan = (IRcvrCal)info.GetValue("RefChannel", typeof(IRcvrCal));

                // If the noise entry fails to load, noiseChan stays null and NoiseRcvrCal returns
                // null, so callers must handle that.
                try
                {
                    noiseChan = (IRcvrCal)info.GetValue("NoiseChannel", typeof(IRcvrCal));
                }
                catch (Exception)
                {
                    //previous serialized CalKit (pre CNA132R2.00) may not have noise cals, ignore exceptions.
                }

                portNum = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)info.GetValue("PortNum", typeof(AC_MiddleTierPublic.MTEnum.PortNumberEnum));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of RcvrCalPort.", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Writes under the same four names the deserialising constructor reads, so renaming one
        /// breaks loading of stored data.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("TestChannel", test);
                info.AddValue("RefChannel", refChan);
                info.AddValue("NoiseChannel", noiseChan);
                info.AddValue("PortNum", portNum);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RcvrCalPort.", ex);
                throw ex;
            }
        }
        #endregion SerializationMethodsAndConstructors

        public IRcvrCal TestRcvrCal
        {
            get
            {
                return test;
            }
        }

        public IRcvrCal RefRcvrCal
        {
            get
            {
                return refChan;
            }
        }

        public IRcvrCal NoiseRcvrCal
        {
            get
            {
                return noiseChan;
            }
        }

        internal AC_MiddleTierPublic.MTEnum.PortNumberEnum PortNum
        {
            get
            {
                return portNum;
            }
        }
    }
}
