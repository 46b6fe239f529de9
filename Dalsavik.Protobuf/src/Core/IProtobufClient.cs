/*
 * Contract for a disposable client. It connects with a configuration, writes requests and
 * push-down messages, and passes incoming ClientMessageUp messages either to listeners chosen by a
 * filter or to collectors created from a filter. Two events report that the connection closed, one
 * of them carrying error details.
 */
using System;

using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Model.Events;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    interface IProtobufClient : IDisposable
    {
        event EventHandler OnConnectionClosed;

        event EventHandler<ErrorEventArgs> OnConnectionClosedOnError;

        bool Connected { get; }

        void Connect(ConnectionConfiguration configuration);

        void Disconnect();

        void Write(Request request);

        void Write(PushDown push);

        void AddListener(IMessageListener listener, IMessageFilter filter);

        void RemoveListener(IMessageListener listener);

        MessageCollector CreateCollector(IMessageFilter filter);

        void RemoveCollector(MessageCollector collector);
    }
}
