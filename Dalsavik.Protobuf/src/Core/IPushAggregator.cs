/*
 * Contract that keeps track of protobuf clients and lets any object instance subscribe and
 * unsubscribe.
 */
using System;

namespace Dalsavik.Protobuf.Core
{
    interface IPushAggregator
    {
        void AddClient(IProtobufClient client);
        void RemoveClient(IProtobufClient client);

        void Subscribe(Object instance);
        void Unsubscribe(Object instance);
    }
}
