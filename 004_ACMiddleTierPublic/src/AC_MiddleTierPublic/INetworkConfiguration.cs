/*
 * Holds the instrument IP and TCP port, each with a change event, plus UpdateTCPPort and a
 * separate event for an update request.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface INetworkConfiguration
    {
        event EventHandler<OneParamEventArg<int>> TCPPortChangedEvent;
        event EventHandler<OneParamEventArg<string>> InstrumentIPChangedEvent;
        event EventHandler TCPPortUpdateRequestedEvent;

        void UpdateTCPPort();

        string InstrumentIP { get; set; }
        int TcpPort { get; set; }
    }
}
