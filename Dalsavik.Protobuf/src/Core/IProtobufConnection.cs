/*
 * Contract for a disposable TCP connection typed on ClientMessageDown and ClientMessageUp. It
 * offers both the duplex and the one-way connection contracts, plus a settable keep-alive
 * interval.
 */
using System;
using Pelmevel.DotNETKit.Network;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    interface IProtobufConnection : IDuplexTcpConnection<ClientMessageDown, ClientMessageUp>,
                                          IOneWayTcpConnection<ClientMessageDown>,
                                          IDisposable
    {
        int KeepAliveInterval { get; set; }
    }
}
