/*
 * Declares a channel reconfiguration contract: per-port channel counts are held in DataTable, set
 * through SetChannelData and cleared by ResetChannelData, the work runs through Perform or Worker,
 * and completion is signalled through an AutoResetEvent plus abort and end events.
 */
using System;
using System.Threading;
using AC_MiddleTierPublic;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public enum ChannelReconfigRequestor
    {
        Display,
        Remote,
        /// <summary>
        /// Shares Display's value, so the two names compare equal and cannot be told apart at run
        /// time.
        /// </summary>
        eGuiNetworkConnectionPoppyDLg = Display
    }

    public interface IChannelReconfig
    {
        event EventHandler<OneParamEventArg<bool>> AbortChannelReconfigEvent;
        event EventHandler<OneParamEventArg<bool>> EndChannelReconfigEvent;

        AutoResetEvent ChannelReconfigCompleteEvent { get; }
        bool RequestSent { get; set; }

        bool TestResult { get; }
        float PercentageComplete { get; }

        IDictionary<MTEnum.PortNumberEnum, uint> DataTable { get; }
        IDictionary<MTEnum.PortNumberEnum, string> PortTable { get; }

        void Perform();
        void ResetChannelData();
        bool SetChannelData(MTEnum.PortNumberEnum port, uint numChannels);

        MTEnum.PortNumberEnum GetDevicePort(string deviceId);

        void Worker(ChannelReconfigRequestor requestor);
    }
}
