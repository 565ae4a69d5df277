/*
 * Holds the receiver calibrations of one port as three RcvrCal objects, one each for the test,
 * reference and noise channels, all built against the same RcvrCalModule. It saves and restores
 * them through custom serialization under fixed entry names.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The receiver calibrations of one port of a receiver cal module: test, reference and noise
    /// receiver.
    /// </summary>
    [Serializable()]
    class RcvrCalPort : IRcvrCalPort, ISerializable
    {
        private readonly IRcvrCal test;
        private readonly IRcvrCal refChan;
        private readonly IRcvrCal noiseChan;
        private readonly MTEnum.PortNumberEnum portNum;

        /// <summary>
        /// Each channel's RcvrCal receives the same port and controller, so the three differ only
        /// in their measurement channel.
        /// </summary>
        public RcvrCalPort(MTEnum.PortNumberEnum port, RcvrCalModule controller)
        {
            portNum = port;
            test = new RcvrCal(MTEnum.MeasChannelEnum.Test, port, controller);
            refChan = new RcvrCal(MTEnum.MeasChannelEnum.Ref, port, controller);
            noiseChan = new RcvrCal(MTEnum.MeasChannelEnum.Noise, port, controller);
        }

        /// <summary>
        /// Restores the entries that GetObjectData writes. Any failure other than a missing noise
        /// entry is written to the event log and rethrown, so construction fails instead of
        /// returning a half-read object.
        /// </summary>
        private RcvrCalPort(SerializationInfo info, StreamingContext context)
        {
            try
            {
                test = (IRcvrCal)info.GetValue("TestChannel", typeof(IRcvrCal));
                refChan = (IRcvrCal)info.GetValue("RefChannel", typeof(IRcvrCal));
                // When the entry is absent, noiseChan stays null and NoiseRcvrCal returns null for
                // that data.
                try
                {
                    // Data saved before the noise receiver had a cal has no NoiseChannel entry.
                    noiseChan = (IRcvrCal)info.GetValue("NoiseChannel", typeof(IRcvrCal));
                }
                catch (SerializationException)
                {
                }
                portNum = (MTEnum.PortNumberEnum)info.GetValue("PortNum", typeof(MTEnum.PortNumberEnum));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of RcvrCalPort.", ex);
                throw;
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These entry names must match the ones the deserialization constructor reads.
            info.AddValue("TestChannel", test);
            info.AddValue("RefChannel", refChan);
            info.AddValue("NoiseChannel", noiseChan);
            info.AddValue("PortNum", portNum);
        }

        public IRcvrCal TestRcvrCal { get { return test; } }
        public IRcvrCal RefRcvrCal { get { return refChan; } }
        public IRcvrCal NoiseRcvrCal { get { return noiseChan; } }

        internal MTEnum.PortNumberEnum PortNum { get { return portNum; } }
    }
}
