/*
 * Event data for an FCW trace: a raw byte pointer, its length, a channel and a port number.
 */
namespace AC_Ham
{
    using RalleRa;
    using System;

    public class TraceFCWDataEventArgs : EventArgs
    {
        /// <summary>
        /// An unmanaged pointer; byteNum gives how many bytes it covers.
        /// </summary>
        public unsafe byte* byteData;
        public int byteNum;
        public RalleRa.DspConst.CHANNEL_TYPE channelIndex;
        public int portNum;
    }
}
