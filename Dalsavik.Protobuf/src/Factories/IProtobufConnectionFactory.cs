/*
 * Factory contract that creates protobuf connections and destroys them when they are no longer
 * used.
 */
using Dalsavik.Protobuf.Core;

namespace Dalsavik.Protobuf.Factories
{
    interface IProtobufConnectionFactory
    {
        IProtobufConnection Create();

        void Destroy(IProtobufConnection instance);
    }
}
